/*
 * Main window of a tick-data backtesting tool. It loads a tick file into parallel time, bid and
 * ask lists, loads a news calendar, turns the ticks into candlestick or line points for a chart,
 * and lists strategy plug-ins found next to the program. The tick and chart buttons pick options
 * through dialogs and then start a BackgroundWorker. LoadData and TraceGraph are written as worker
 * bodies: they report a percentage only when it rises past highestPercentageReached, and they stop
 * when cancellation is pending. News is parsed directly in its click handler. Loading ticks
 * empties earlier backtest results, news indexes and chart trade markers, and TraceGraph reads the
 * trades of the last backtest to place entry and exit markers by bar number.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Windows.Forms.DataVisualization.Charting;
using Backtest;
using System.Globalization;
using System.Linq;

namespace BaseStrat
{
    public partial class Form1 : Form
    {
        // fichiers et données tick
        public string FILE_NAME = "";
        /// <summary>
        /// Path of the news file. It keeps its previous value when the news dialog is cancelled.
        /// </summary>
        public string FILE_NAME_NEWS = "";
        /// <summary>
        /// Source format chosen in TypeDataForm ("truefx", "duka", "jfd" or "fxcm"). It selects the
        /// column layout in LoadData and the two hour offsets in btnLoadTick_Click.
        /// </summary>
        public string TypeData = "";
        /// <summary>
        /// Symbol cut from FILE_NAME around "USD", or the generic "Paire" when the name has no USD.
        /// </summary>
        public string symbol = "";
        /// <summary>
        /// Price increment: 0.0001, or 0.01 when FILE_NAME contains "JPY". It is set again on every
        /// load.
        /// </summary>
        public double point = 0.0001;
        /// <summary>
        /// 1 when USD comes first in the symbol, 0 when it comes second. For names without USD it
        /// copies checkBoxCorVal instead.
        /// </summary>
        public int typepaire = 0;
        public string[] devises = new string[] { "EUR", "GBP", "JPY", "CHF", "CAD", "AUD", "NZD" };
        /// <summary>
        /// datetime, bid and ask are parallel lists: index i is one tick, and LoadData adds to all
        /// three for each parsed line.
        /// </summary>
        public List<DateTime> datetime = new List<DateTime>();
        public List<double> bid = new List<double>();
        public List<double> ask = new List<double>();
        /// <summary>
        /// Number of ticks parsed, equal to the length of the three tick lists after LoadData.
        /// </summary>
        public int nombreTickdata = 0;
        /// <summary>
        /// Shifted time of the first and the last parsed tick.
        /// </summary>
        public DateTime datedebfile, datefinfile;
        /// <summary>
        /// Hour offsets set per data source in btnLoadTick_Click.
        /// </summary>
        public int decalInSavingTime, decalOutSavingTime;
        /// <summary>
        /// One entry per year from 2006 to 2030, indexed by year minus 2006 (25 slots). Years
        /// outside that range have no entry.
        /// </summary>
        dateSavings[] savingtime = new dateSavings[2030 - 2006 + 1];
        /// <summary>
        /// en-US culture, so the candlestick strings always use '.' as the decimal mark, whatever
        /// the machine's culture.
        /// </summary>
        public CultureInfo myCultureInfo = new CultureInfo("en-US");

        // news
        public List<int> datenews = new List<int>();
        /// <summary>
        /// datenews, timenews and IDnews are parallel: entry k is one calendar item. timenews holds
        /// hhmmss integers.
        /// </summary>
        public List<int> timenews = new List<int>();
        public List<int> IDnews = new List<int>();
        public List<int> IDnews_trd = new List<int>();
        public List<string> NewsName = new List<string>();
        /// <summary>
        /// Count of news items kept, equal to the length of the three lists above.
        /// </summary>
        public int nombreNews = 0;
        /// <summary>
        /// These index lists are emptied whenever ticks or news are reloaded.
        /// </summary>
        public List<int> indicenews_deb = new List<int>();
        public List<int> indicenews_fin = new List<int>();
        public List<int> indicenews_news = new List<int>();
        /// <summary>
        /// Reset to 0 together with the index lists on each tick or news load.
        /// </summary>
        public int nbretradednews = 0;

        // graphe
        public string TypeRes = "minutes";
        public int NbTicks = 5;
        /// <summary>
        /// Bar length in milliseconds for seconds, minutes and hours, and in days for "jours",
        /// computed from NbTicks in btnTraceGraph_Click.
        /// </summary>
        public long interval = 0;
        /// <summary>
        /// "line" or "candelstick"; TraceGraph writes its output only for these two exact
        /// spellings.
        /// </summary>
        public string typegraph = "line";
        /// <summary>
        /// Trace window. When FullData is false, only ticks inside it are drawn.
        /// </summary>
        public DateTime datedebtrace, datefintrace;
        /// <summary>
        /// When true, every loaded tick is traced and the window only ends bars.
        /// </summary>
        public bool FullData = true;
        public bool FastLine = false;
        public bool AffTrd = false;
        /// <summary>
        /// Candlestick rows: date label, then high, low, open and close, all stored as text.
        /// </summary>
        public System.Data.DataTable pointsTable = new System.Data.DataTable("points");
        /// <summary>
        /// Line-mode points: an X label with the bid (Y1) and the ask (Y2) of the same tick.
        /// </summary>
        public List<string> pointslistX = new List<string>();
        public List<double> pointslistY1 = new List<double>();
        public List<double> pointslistY2 = new List<double>();
        /// <summary>
        /// Indexed by trade number starting at 1 (slot 0 is unused). Each value is the bar number
        /// that holds that trade's entry, or its exit for tickgraphTrdExt.
        /// </summary>
        public int[] tickgraphTrdEnt = new int[20000];
        public int[] tickgraphTrdExt = new int[20000];

        // progression
        public int iStart = 0;
        public int iStart1 = 0;
        /// <summary>
        /// Progress text rebuilt by the workers. Aff_st0 keeps the estimate line so later messages
        /// can add a line counter to it.
        /// </summary>
        public string Aff_st = "";
        public string Aff_st0 = "";
        /// <summary>
        /// Highest percentage already reported. It must be reset to 0 before each worker run.
        /// </summary>
        public int highestPercentageReached = 0;

        // stratégies (plug-ins du dossier strats)
        public string TypeStrat = "";
        public int SelectedIndexStrat = 0;
        /// <summary>
        /// One DLL path per "codestrat" type found, in the order the strategies were added to
        /// comboBoxStrat.
        /// </summary>
        public List<string> PathToDll = new List<string>();
        /// <summary>
        /// Maps a strategy namespace to its comboBoxStrat item index.
        /// </summary>
        public Dictionary<string, int> IndicesStrat = new Dictionary<string, int>();
        /// <summary>
        /// Sized in the constructor to PathToDll.Count, with one slot per path.
        /// </summary>
        public bool[] DllLoaded;
        public dynamic[] importedstrat;
        public double deltaTdeb0, deltaTfin0, deb0, fin0, TS0, SL0, BE0, TP0, trig0, slip0, nmin0, acc0, Prfb0, BEprf0, accb0;
        public Param p1_Opti, p2_Opti, p3_Opti, p4_Opti, p5_Opti, p6_Opti, p7_Opti, p8_Opti, p9_Opti;
        public bool modeOpti = false;
        public bool BT_bgw = false;
        public bool eod_ok = false;
        public bool eow_ok = false;
        public bool fullbalance = false;
        public double Com = 7;

        // résultats des backtests
        public int NbBT = 0;
        /// <summary>
        /// Backtest results. LoadData shrinks BTs, Trds and balance to a single empty slot.
        /// TraceGraph reads Trds[NbBT - 1], the trades of the last run.
        /// </summary>
        public BT[] BTs = new BT[1];
        public Trades[][] Trds = new Trades[1][];
        public List<bal>[] balance = new List<bal>[1];
        public double bal = 0;
        public double openprf, openprfBuy, openprfSell;
        public double DD, DDmax, maxBal;
        /// <summary>
        /// nbtrdTot is used by TraceGraph as the number of trades to scan in the last run.
        /// </summary>
        public int nbtrdB, nbtrdS, nbwinB, nbwinS, nblossB, nblossS, nbeqB, nbeqS, nbtrdTot;
        public int nbextSL, nbextBE, nbextTS, nbextTP, nbextEOW, nbextEOD, nbextTrd1, nbextAccFail;
        public double TotalGainB, TotalGainS, TotalLossB, TotalLossS, TotalCom;
        public double MaxGainB, MaxGainS, MaxLossB, MaxLossS;
        public double last_deltaTdeb, last_deltaTfin;
        public int mp, mpbuy, mpsell;
        public string typentbuy, typentsell;
        public double EntStopBuy, EntStopSell, EntStopBuyReal, EntStopSellReal;
        public double EntLimBuy, EntLimSell, EntLimBuyReal, EntLimSellReal;
        public double ExtStopBuyReal, ExtStopSellReal;

        /// <summary>
        /// Builds the form, gives pointsTable its columns, fills the daylight-saving table and
        /// lists plug-ins. No tick data is read here.
        /// </summary>
        public Form1()
        {
            InitializeComponent();

            // Columns added by name only are string columns, which is why TraceGraph formats
            // prices as text. The column order matches the row order TraceGraph adds: date, high,
            // low, open, close.
            pointsTable.Columns.Add("D");
            pointsTable.Columns.Add("H");
            pointsTable.Columns.Add("L");
            pointsTable.Columns.Add("O");
            pointsTable.Columns.Add("C");

            // heure d'été US : 2006 du 1er dimanche d'avril au dernier dimanche d'octobre, puis du
            // 2e dimanche de mars au 1er dimanche de novembre
            for (int y = 2006; y <= 2030; y++)
            {
                // Example: for 2021 the start is the second Sunday of March, which is the 14th,
                // and the end is the first Sunday of November, which is the 7th.
                savingtime[y - 2006].monthbegin = (y == 2006) ? 4 : 3;
                savingtime[y - 2006].daybegin = Dimanche(y, savingtime[y - 2006].monthbegin, (y == 2006) ? 1 : 2);
                savingtime[y - 2006].monthend = (y == 2006) ? 10 : 11;
                // For 2006 the end is asked for as the fifth Sunday of October. Dimanche falls
                // back a week when a month has only four, so the result is always the last Sunday;
                // for October 2006 that is the 29th.
                savingtime[y - 2006].dayend = (y == 2006) ? Dimanche(y, 10, 5) : Dimanche(y, 11, 1);
            }

            // stratégies : chaque type public codestrat des DLL du dossier strats (à côté du programme),
            // nommé par son namespace
            string dossierStrats = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "strats");
            // Without the folder no strategy is listed, and the two arrays below are created with
            // length 0.
            if (Directory.Exists(dossierStrats))
            {
                foreach (string dll in Directory.GetFiles(dossierStrats, "*.dll"))
                {
                    // Assembly.LoadFile loads every DLL in the folder; a file that is not a .NET
                    // assembly throws out of the constructor.
                    foreach (Type type in System.Reflection.Assembly.LoadFile(dll).GetExportedTypes())
                    {
                        if (type.Name == "codestrat")
                        {
                            // Items.Add returns the new item's index, which is stored under the
                            // namespace. A second DLL using the same namespace adds another item
                            // and path, but the dictionary then keeps only the later index.
                            IndicesStrat[type.Namespace] = comboBoxStrat.Items.Add(type.Namespace);
                            PathToDll.Add(dll);
                        }
                    }
                }
            }
            // One slot per path found, all false or null until a strategy is loaded.
            DllLoaded = new bool[PathToDll.Count];
            importedstrat = new dynamic[PathToDll.Count];
        }

        // jour du n-ième dimanche du mois (le dernier si le mois n'en a pas n)
        private int Dimanche(int annee, int mois, int n)
        {
            // (7 - DayOfWeek) % 7 is the number of days from the 1st to the first Sunday. Example:
            // March 2021 starts on Monday (1), so the first Sunday is 1 + 6 = 7, and n = 2 gives
            // 14. In a 30-day month whose first Sunday is the 4th, n = 5 gives 32, and the loop
            // brings it back to 25.
            int jour = 1 + (7 - (int)new DateTime(annee, mois, 1).DayOfWeek) % 7 + 7 * (n - 1);
            while (jour > DateTime.DaysInMonth(annee, mois)) jour -= 7;
            return jour;
        }

        /// <summary>
        /// Only delegates to AfficheParams.
        /// </summary>
        private void init()
        {
            AfficheParams();
        }

        /// <summary>
        /// Reads FILE_NAME line by line in the layout named by TypeData and fills datetime, bid and
        /// ask with one tick per comma-separated line. FILE_NAME and TypeData must be set before it
        /// runs, as btnLoadTick_Click does.
        /// </summary>
        private void LoadData(BackgroundWorker worker, System.ComponentModel.DoWorkEventArgs e)
        {
            int Year = 0;
            int Month = 0;
            int Day = 0;

            long taille = 0;

            iStart1 = 0;
            double TickTotTime = 0;

            int i1;
            int i2 = 0;

            // typepaire and symbol are worked out again from the file name on every load.
            typepaire = 0;

            i1 = FILE_NAME.IndexOf("USD");

            // LoadData runs on backgroundWorker2: the checkbox is enabled on the UI thread.
            if (i1 == -1) //pas de USD dans le nom du fichier
            {
                Invoke((MethodInvoker)(() => checkBoxCorVal.Enabled = true));
                // Without USD in the name, the direction comes from the checkbox state, and the
                // symbol is only the generic "Paire".
                if (checkBoxCorVal.Checked) typepaire = 1;
                    else typepaire = 0;
                    symbol = "Paire";
            };

            if (i1 != -1)
            {
                Invoke((MethodInvoker)(() => checkBoxCorVal.Enabled = false));
                // Takes the first currency, in devises order, found anywhere in FILE_NAME. For
                // "USDJPY", i1 = 0 and i2 = 3, so Substring(0, 6) gives "USDJPY" with typepaire 1.
                // For "EURUSD", i2 = 0 < i1 = 3, which gives "EURUSD" with typepaire 0. If no
                // currency matches, symbol keeps its old value and typepaire stays 0.
                for (int i = 0; i < devises.Length; i++)
                {
                    i2 = FILE_NAME.IndexOf(devises[i]);
                    if (i2 != -1)
                    {
                        if (i2 > i1)
                        {
                            symbol = FILE_NAME.Substring(i1, 3 + i2 - i1);
                            typepaire = 1;
                        }
                        else
                        {
                            symbol = FILE_NAME.Substring(i2, 3 + i1 - i2);
                            typepaire = 0;
                        }
                        break;
                    }
                }
            }

            point = 0.0001;
            i1 = FILE_NAME.IndexOf("JPY");
            if (i1 != -1) point = 0.01;


            worker.ReportProgress(0);

            FileStream fs1 = new FileStream(FILE_NAME, FileMode.Open, FileAccess.Read, FileShare.Read);

            // taille starts as the file size in bytes. After 100 parsed lines it is replaced by an
            // estimated line count.
            taille = fs1.Length;

                int it = 0;
                // b is true only while the first line is read; it lets the fxcm header be skipped.
                Boolean b = true;
                int bytecount = 0;
                iStart = Environment.TickCount;

                String s;
                char[] charSeparators = new char[] { ',' };
                char[] charSep1 = new char[] { ' ' };
                char[] charSep2 = new char[] { ':' };
                char[] charSep3 = new char[] { '.' };

                String[] c;
                String[] da = new String[2];
                String[] ti = new String[3];

                String[] ti2;
                String[] ti3;

                int hh;
                int mi;
                int ss;
                int mss;

                Boolean fl=true;
                // Placeholder that becomes datefinfile if no line is parsed.
                DateTime day0 = new System.DateTime(2008, 12, 25);

                // Allocator pour des tableaux
                datetime.Clear(); datetime.Capacity = 0;
                bid.Clear(); bid.Capacity = 0;
                ask.Clear(); ask.Capacity = 0;

                // allocation pour les listes de news
                indicenews_deb.Clear(); indicenews_deb.Capacity = 0;
                indicenews_fin.Clear(); indicenews_fin.Capacity = 0;
                indicenews_news.Clear(); indicenews_news.Capacity = 0;

                // allocation pour résultats d'un BT
                Array.Resize(ref BTs, 1); 
                // BTs, balance and Trds shrink to one null slot, so no backtest result from the
                // previous file survives. Each balance list is emptied before its array is cut.
                Array.Clear(BTs, 0, BTs.Count()); 

                // pour le reset des résultats de BT
                for (int i = 0; i < balance.Count(); i++)
                {
                    if (balance[i] != null) {
                        balance[i].Clear();
                        balance[i].Capacity = 0;
                    }
                }

                Array.Resize(ref balance, 1);
                Array.Clear(balance, 0, balance.Count());

                Array.Resize(ref Trds, 1);
                Array.Clear(Trds, 0, Trds.Count());
                Array.Clear(tickgraphTrdEnt, 0, tickgraphTrdEnt.Count());
                Array.Clear(tickgraphTrdExt, 0, tickgraphTrdExt.Count());

                nbretradednews = 0;
                // Called after the news counters are reset, just before parsing starts.
                resetBT();

                using (StreamReader sr = new StreamReader(fs1))
                {
                    int mstemp=0;
                    iStart1 = Environment.TickCount;
                    while (sr.Peek() > -1)
                    {
                        s = sr.ReadLine();
                        c = s.Split(charSeparators);

                        if (it <= 100)
                        {
                            // Only characters are counted; the line terminators are not part of
                            // the string read.
                            bytecount += System.Text.Encoding.ASCII.GetByteCount(s); //octets de la ligne déjà lue
                        }
                        if (it == 100)
                        {
                            // Average bytes per line turned into a line estimate, in long integer
                            // division. Example: 5,000,000 bytes and 4,999 counted bytes give
                            // 5,000,000 / 5,000 = 1,000, and × 100 = 100,000 lines.
                            taille = taille / (bytecount + 1);
                            taille *= 100;
                        }

                        // Skips lines without a comma. For fxcm it also skips the very first line
                        // of the file.
                        if ((c.Length != 1) && !(TypeData == "fxcm" && b == true))
                        {
                            // ceci dépend du type de données>>>>>>>>>>>>>>>>>>>>>>>>>>>>                            
                            if (TypeData == "truefx")
                            {
                                // truefx keeps "date time" in column 1; duka and fxcm keep it in
                                // column 0. Prices follow that column.
                                da = c[1].Split(charSep1);
                            };

                            if (TypeData == "duka")
                            {
                                da = c[0].Split(charSep1);
                            };

                            if (TypeData == "fxcm")
                            {
                                da = c[0].Split(charSep1);
                            };
                            // <<<<<<<<<<<<<<<<<<<<<<<<<<<<<

                            if (TypeData == "truefx" || TypeData == "duka")
                            {
                                // The date is a yyyymmdd integer. Example: 20140310 gives Year
                                // 2014, Month (20140310 - 20140000) / 100 = 3 and Day 10.
                                mstemp = System.Convert.ToInt32(da[0]);
                                Year = mstemp / 10000;
                                Month = (mstemp - 10000 * Year) / 100;
                                Day = mstemp - 10000 * Year - 100 * Month;
                            }
                            if (TypeData == "fxcm")
                            {
                                // fxcm dates are dd.mm.yyyy, split on the dots.
                                ti3 = da[0].Split(charSep3);
                                Day = System.Convert.ToInt32(ti3[0]);
                                Month = System.Convert.ToInt32(ti3[1]);
                                Year = System.Convert.ToInt32(ti3[2]);
                            }

                            // "14:05:09.250" splits into ti2 = ["14:05:09", "250"], then into
                            // hours, minutes and seconds. Only truefx and duka use the part after
                            // the dot, as milliseconds; for fxcm it is dropped.
                            ti2 = da[1].Split(charSep3);
                            ti3 = ti2[0].Split(charSep2);
                            hh = System.Convert.ToInt32(ti3[0]);
                            mi = System.Convert.ToInt32(ti3[1]);
                            ss = System.Convert.ToInt32(ti3[2]);
                            mss = 0;
                            if (TypeData == "truefx" || TypeData == "duka")
                            {
                                mss = System.Convert.ToInt32(ti2[1]);
                            }

                            // Out-of-range components make the DateTime constructor throw, which
                            // ends the load.
                            DateTime dateTime1 = new DateTime(Year, Month, Day, hh, mi, ss, mss);

                            double decal = decalagehoraire(Year, Month, Day);
                            // Every stored time is already shifted by decalagehoraire's hours, so
                            // datedebfile, datefinfile and the trace window all work in shifted
                            // time.
                            day0 = dateTime1.AddHours(decal);

                            datetime.Add(day0);

                            if (fl == true)
                            {
                                datedebfile = day0;
                                fl = false;
                            };

                            if (TypeData == "truefx")
                            {
                                // Invariant culture reads '.' as the decimal mark on any machine.
                                bid.Add(Double.Parse(c[2], CultureInfo.InvariantCulture));
                                ask.Add(Double.Parse(c[3], CultureInfo.InvariantCulture));
                            }

                            if ((TypeData == "duka") || (TypeData == "fxcm"))
                            {
                                bid.Add(Double.Parse(c[1], CultureInfo.InvariantCulture));
                                ask.Add(Double.Parse(c[2], CultureInfo.InvariantCulture));
                            }

                            // it counts parsed ticks only, so skipped header and comma-less lines
                            // never count.
                            it++;
                                                       
                            if (worker.CancellationPending)
                            {
                                // Breaking out still lets datefinfile and nombreTickdata be set
                                // below from the ticks already read.
                                e.Cancel = true;
                                break;
                            }

                            i2 = (int)((100.0F * it) / taille);
                            if (i2 > 100) i2 = 100;

                            if (it < 50000 && it > 100) Aff_st = "Calculate...\nNombre de lignes (estimation) : " + taille.ToString();
                            if (it == 50000) 
                            {
                                // Extrapolates the first 50,000 lines to the whole file. Example:
                                // 2.5 s for 50,000 lines with taille 1,000,000 gives 50 s, shown
                                // as "50 s"; 130 s would be shown as "2 mn 10 s".
                                TickTotTime = Convert.ToDouble(Environment.TickCount - iStart1) / 1000;
                                TickTotTime = TickTotTime * taille / 50000;
                                if (Math.Floor(TickTotTime / 60) != 0) Aff_st0 = "Calculate...\nNombre de lignes (estimation) : " + taille.ToString() + "\ndurée estimée = "
                                + Math.Floor(TickTotTime/60).ToString() + " mn " + Math.Round(TickTotTime - 60 * Math.Floor(TickTotTime / 60),1).ToString() + " s" ;
                                if (Math.Floor(TickTotTime / 60) == 0) Aff_st0 = "Calculate...\nNombre de lignes (estimation) : " + taille.ToString() + "\ndurée estimée = "
                                + Math.Round(TickTotTime,1).ToString() + " s";

                                Aff_st = Aff_st0 + "\nligne n° " + it.ToString();
                            }
                            if (it > 50000)
                            {
                                Aff_st = Aff_st0 + "\nligne n° " + it.ToString();
                            }


                            // Reporting only on an increase limits ReportProgress to at most 101
                            // calls per load.
                            if (i2 > highestPercentageReached)
                            {
                                highestPercentageReached = i2;
                                worker.ReportProgress(i2);
                            };
                        }

                        b = false;
                        
                        
                    }                   
                }

            // Shifted time of the last parsed tick, or the placeholder when none was parsed.
            datefinfile = day0;
            
            // Equals the count of entries added to datetime, bid and ask.
            nombreTickdata = it;
            fs1.Close();
        }

        /// <summary>
        /// Asks for the data source and the file, sets the hour offsets, then starts
        /// backgroundWorker2 for the load. Each cancelled dialog or unknown type returns without
        /// loading.
        /// </summary>
        private void btnLoadTick_Click(object sender, EventArgs e)
        {
            progressBar1.Value = 0;

            TypeDataForm frm0 = new TypeDataForm(this);
            bool typeChosen = frm0.ShowDialog(this) == DialogResult.OK;
            // The dialog is released on every path; only its choice is kept.
            frm0.Dispose();
            if (typeChosen)
            {
                TypeData = frm0.TypeData;
            }
            else return;

            // duka is set one hour later than the other sources. Any other type returns before a
            // file is chosen.
            switch (TypeData)
            {
                case "truefx":
                    decalInSavingTime = -4;
                    decalOutSavingTime = -5;
                    break;
                case "duka":
                    decalInSavingTime = -3;
                    decalOutSavingTime = -4;
                    break;
                case "jfd":
                    decalInSavingTime = -4;
                    decalOutSavingTime = -5;
                    break;
                case "fxcm":
                    decalInSavingTime = -4;
                    decalOutSavingTime = -5;
                    break;
                default:
                    return;
            }  ;
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            // The dialog opens in data\<TypeData> under the program folder.
            openFileDialog1.InitialDirectory = Application.StartupPath + "\\data\\" + TypeData; 
            openFileDialog1.Filter = "Texte(*.TXT;*.CSV)|*.TXT;*.CSV|Tous les fichiers (*.*)|*.* ";

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                FILE_NAME = openFileDialog1.FileName;
            }
            else return;

            if (!File.Exists(FILE_NAME))
            {
                labelInfo.Text = string.Format("{0} does not exist! ", FILE_NAME);
            }
            else
            {
                progressBar1.Visible = true;
                // Disabling the button prevents a second RunWorkerAsync while the worker is busy,
                // which would throw.
                btnLoadTick.Enabled = false;
                btnAnulTickLoad.Visible = true;

                // The workers report only values above this field, so a 100 left from the last run
                // would block every report.
                highestPercentageReached = 0;
                backgroundWorker2.RunWorkerAsync();
            };
        }
               
        public int ConvertDateTimeToDateInt(DateTime dt)
        {
            // Example: 10 March 2014 gives 20140310.
            return 10000 * dt.Year + 100 * dt.Month + dt.Day;
        }

        public int ConvertDateTimeToTimeInt(DateTime dt, Boolean millOK)
        {
            // Example: 14:05:09 gives 140509, and with millOK and 250 ms it gives 140509250. The
            // largest value, 235959999, fits in an int.
            int myInt = 10000 * dt.Hour + 100 * dt.Minute + dt.Second;
            if ((millOK)) myInt = 1000 * myInt + dt.Millisecond;
            return myInt;
        }

        public string ConvertDateTimeToString2(DateTime dt)
        {
            string y, m, d, h, mi, s, mystr;

            // Example: 10 March 2014 at 14:05:09 gives "10032014-140509".
            y = dt.Year.ToString();
            m = ConvertToStr(dt.Month, 2);
            d = ConvertToStr(dt.Day, 2);
            h = ConvertToStr(dt.Hour, 2);
            mi = ConvertToStr(dt.Minute, 2);
            s = ConvertToStr(dt.Second, 2);

            // Format ddmmyyyy-hhmmss, with no separators.
            mystr = d + m + y + "-" + h + mi + s;
            return mystr;
        }

        public string ConvertDateTimeToString(DateTime dt)
        {
            string y, m, d, h, mi, s, ms, mystr;

            y = dt.Year.ToString();
            m = ConvertToStr(dt.Month, 2);
            d = ConvertToStr(dt.Day, 2);
            h = ConvertToStr(dt.Hour, 2);
            mi = ConvertToStr(dt.Minute, 2);
            s = ConvertToStr(dt.Second, 2);
            ms = ConvertToStr(dt.Millisecond, 3);

            // Example: "10/03/2014-14:05:09.025". TraceGraph uses this text as the X label of each
            // bar.
            mystr = d + "/" + m + "/" + y + "-" + h + ":" + mi + ":" + s + "." + ms;

            return mystr;
        }

        public string ConvertToStr(int number, int ndigit)
        {
            // Left-pads to 2 or 3 digits. Numbers already as wide as ndigit, or wider, are
            // returned unchanged, and any other ndigit gets no padding.
            string str = number.ToString();
            if (ndigit == 2)
            {
                if (str.Length == 0) str = "00";
                if (str.Length == 1) str = "0" + str;
            };
            if (ndigit == 3)
            {
                if (str.Length == 0) str = "000";
                if (str.Length == 1) str = "00" + str;
                if (str.Length == 2) str = "0" + str;
            };
            return str;
        }

        /// <summary>
        /// Turns the loaded ticks into chart points: rows of pointsTable in candlestick mode, or
        /// the three point lists in line mode. It also records in which bar each trade of the last
        /// backtest enters and exits. It needs the tick lists and the TraceOptions settings in
        /// place.
        /// </summary>
        private void TraceGraph(BackgroundWorker worker, System.ComponentModel.DoWorkEventArgs e)
        {
            int i;
            int indice = 0;
            int x = 0;
            int it = 0;
            double open = 0, highPrice = 0, closePrice = 10000, lowPrice = 0;
            double TickTotTime = 0;
            int iclose = 0;
            DateTime barStart = new System.DateTime(2014, 10, 10);
            DateTime tickTime = new System.DateTime(2014, 10, 10);
            double deltaTime = 0; 
            int i2 = 0;

            
            
            iStart = Environment.TickCount;
            // Results of the previous trace are dropped before any tick is read.
            pointsTable.Clear();
            pointsTable.MinimumCapacity = 0;
            pointslistX.Clear(); pointslistX.Capacity = 0;
            pointslistY1.Clear(); pointslistY1.Capacity = 0;
            pointslistY2.Clear(); pointslistY2.Capacity = 0;
            
            Array.Clear(tickgraphTrdEnt, 0, tickgraphTrdEnt.Count());
            Array.Clear(tickgraphTrdExt, 0, tickgraphTrdExt.Count());

            double nombreTickdataTemp=0;
            if (FullData == false) 
            {
                TimeSpan dtemp = (datefinfile - datedebfile);
                System.Double WholeTime = dtemp.TotalSeconds + 1;
                
                TimeSpan dtemp2 = (datefintrace - datedebtrace);
                System.Double TickTraced = dtemp2.TotalSeconds + 1;

                // Estimates how many ticks fall in the window, assuming ticks are spread evenly in
                // time. Example: 1,000,000 ticks over 10 days with a 1-day window give about
                // 100,000. The +1 s keeps the divisor non-zero.
                nombreTickdataTemp = nombreTickdata * TickTraced / WholeTime;
                 
            }
            else nombreTickdataTemp = nombreTickdata;
   
            {
                for (i = 0; i < nombreTickdata; i++)
                {
                    // && binds tighter than ||, so every tick passes when FullData is true;
                    // otherwise only ticks inside the window pass.
                    if (FullData == true || datetime[i] >= datedebtrace && datetime[i] <= datefintrace)
                    {
                        if (worker.CancellationPending)
                        {
                            // Specify that the background operation was canceled.
                            e.Cancel = true;
                            // Do not update the UI.
                            return;
                        }
                        
                        // x counts in-range ticks. The first one restarts the timer used for the
                        // estimate.
                        if (x == 0) 
                        {
                            iStart1 = Environment.TickCount;
                            Aff_st = "Calculate...\nNombre de ticks : " + nombreTickdata.ToString();
                        }

                        // The percentage uses the estimated count, so it is capped at 100 in case
                        // the estimate is too small.
                        i2 = (int)((100.0F * x) / nombreTickdataTemp);
                        if (i2 > 100) i2 = 100;

                        if (x <= 20000) Aff_st = "Calculate...";
                        if (x == 20000)
                        {
                            // Same extrapolation as in LoadData, measured over the first 20,000
                            // in-range ticks.
                            TickTotTime = Convert.ToDouble(Environment.TickCount - iStart1) / 1000;
                            TickTotTime = TickTotTime * nombreTickdataTemp / 20000;
                            if (Math.Floor(TickTotTime / 60) != 0) Aff_st0 = "Calculate...\nNombre de ticks estimés : " + nombreTickdataTemp.ToString() + "\ndurée estimée = "
                                + Math.Floor(TickTotTime / 60).ToString() + " mn " + Math.Round(TickTotTime - 60 * Math.Floor(TickTotTime / 60), 1).ToString() + " s";
                            if (Math.Floor(TickTotTime / 60) == 0) Aff_st0 = "Calculate...\nNombre de ticks estimés : " + nombreTickdataTemp.ToString() + "\ndurée estimée = "
                                + Math.Round(TickTotTime, 1).ToString() + " s";

                            Aff_st = Aff_st0 + "\ntick n° " + x.ToString();
                        }
                        if (x > 20000)
                        {
                            Aff_st = Aff_st0 + "\ntick n° " + x.ToString();
                        }

                        if (i2 > highestPercentageReached)
                        {
                            highestPercentageReached = i2;
                            worker.ReportProgress(i2);
                        };
                        
                        // Selon variable en entree :
                        if (TypeRes == "ticks")
                        {
                            // The first tick in range opens the first bar. The high and low are
                            // then updated from the previous tick, because the current
                            // tick may start the next bar.
                            if (x == 0)
                            {
                                open = bid[i];
                                highPrice = bid[i];
                                lowPrice = bid[i];
                                indice = i;

                                it = 0;
                            }
                            else
                            {
                                highPrice = Math.Max(highPrice, (bid[i - 1]));
                                lowPrice = Math.Min(lowPrice, (bid[i - 1]));
                            };

                                // A bar covers ticks indice to i - 1, and tick i opens the next
                                // bar. Example: with NbTicks 5 and indice 100, at i = 105 the bar
                                // of ticks 100 to 104 closes on bid[104], and bid[105] opens the
                                // next one.
                                if ((i - indice >= NbTicks) || (i == nombreTickdata - 1) || (datetime[i] >= datefintrace))
                                {
                                    iclose = i - 1;
                                    closePrice = bid[iclose];
                                    
                                    // Markers are placed only when a backtest exists and it has
                                    // trades.
                                    if ((NbBT != 0) && (nbtrdTot != 0))
                                    {
                                        
                                        for (int j = 1; j <= nbtrdTot; j++)
                                        {
                                            int a1;
                                            int a2;
                                            
                                            a1 = Trds[NbBT - 1][j - 1].ntickent;
                                            a2 = Trds[NbBT - 1][j - 1].ntickext;
                                            // Each tick index falls in exactly one window (indice,
                                            // i], so each entry or exit is assigned to one bar
                                            // only.
                                            if (a1 > indice && a1 <= i)
                                            {
                                                // it is the number of bars already emitted, so it +
                                                // 1 is the 1-based number of the bar being closed.
                                                tickgraphTrdEnt[j] = it + 1;
                                            }
                                            if (a2 > indice && a2 <= i) 
                                            {
                                                tickgraphTrdExt[j] = it + 1;
                                            }
                                        }
                                    }

                                    indice = i;

                                    if (typegraph == "candelstick")
                                    {
                                        // The label is the time of the bar's last tick, and all
                                        // prices are written in en-US text.
                                        pointsTable.Rows.Add(
                                        ConvertDateTimeToString(datetime[iclose]),
                                        highPrice.ToString(myCultureInfo),
                                        lowPrice.ToString(myCultureInfo),
                                        open.ToString(myCultureInfo),
                                        closePrice.ToString(myCultureInfo)
                                        );
                                        it++;
                                        // The current tick becomes the open, high and low of the
                                        // new bar.
                                        open = bid[i];
                                        highPrice = bid[i];
                                        lowPrice = bid[i];
                                    };
                                    if (typegraph == "line")
                                    {
                                        // Line mode keeps the bid and ask of the closing tick.
                                        // With NbTicks 1 this gives one point per tick.
                                        pointslistX.Add(ConvertDateTimeToString(datetime[iclose]));
                                        pointslistY1.Add(bid[iclose]);
                                        pointslistY2.Add(ask[iclose]);
                                        it++;

                                    };

                                };
                        };


                        // Time bars are written only to pointsTable; btnTraceGraph_Click always
                        // picks candlesticks for these units.
                        if (TypeRes == "secondes" || TypeRes == "minutes" || TypeRes == "heures" || TypeRes == "jours")
                        {
                            if (x == 0)
                            {
                                open = bid[i];
                                highPrice = bid[i];
                                lowPrice = bid[i];
                                indice = i;

                                it = 0;
                                barStart = datetime[indice];
                            }
                            else
                            {
                                highPrice = Math.Max(highPrice, (bid[i - 1]));
                                lowPrice = Math.Min(lowPrice, (bid[i - 1]));
                            };

                            tickTime = datetime[i];
                            // In time mode, interval is in milliseconds for seconds, minutes and
                            // hours, but in days for "jours". It is set in btnTraceGraph_Click.
                            if (TypeRes == "secondes" || TypeRes == "minutes" || TypeRes == "heures") deltaTime = (tickTime - barStart).TotalMilliseconds;
                            // Example: for "minutes" with NbTicks 5, interval is 300,000 ms. A bar
                            // that starts at 10:00:00.000 closes at the first tick at or after
                            // 10:05:00.000, and that tick opens the next bar.
                            if (TypeRes == "jours") deltaTime = (tickTime - barStart).TotalDays;

                            // The window end is checked against the next tick, so the last bar
                            // closes before the first tick beyond datefintrace.
                            if (i < nombreTickdata - 1) tickTime = datetime[i + 1];
                            else tickTime = datetime[i];

                                if ((deltaTime >= interval) || (i == nombreTickdata - 1) || (tickTime > datefintrace))
                                {
                                    iclose = i - 1;
                                    closePrice = bid[iclose];
                                    if ((NbBT != 0) && (nbtrdTot != 0))
                                    {
                                        for (int j = 1; j <= nbtrdTot; j++)
                                        {
                                            int a1;
                                            int a2;
                                            a1 = Trds[NbBT - 1][j - 1].ntickent;
                                            a2 = Trds[NbBT - 1][j - 1].ntickext;
                                            // Unlike tick mode, the value stored here is it
                                            // itself.
                                            if (a1 > indice && a1 <= i) tickgraphTrdEnt[j] = it;
                                            if (a2 > indice && a2 <= i) tickgraphTrdExt[j] = it;
                                        }
                                    }
                                    indice = i;
                                    // The new bar's start time is that of its opening tick.
                                    barStart = datetime[indice];

                                    if (typegraph == "candelstick")
                                    {
                                        pointsTable.Rows.Add(
                                        ConvertDateTimeToString(datetime[iclose]),
                                        highPrice.ToString(myCultureInfo),
                                        lowPrice.ToString(myCultureInfo),
                                        open.ToString(myCultureInfo),
                                        closePrice.ToString(myCultureInfo)
                                        );
                                        it++;
                                        open = bid[i];
                                        highPrice = bid[i];
                                        lowPrice = bid[i];
                                    };
                                };
                        };
                        // Counted only for ticks that passed the range filter.
                        x++;
                    }
                }

            }


        }

        private void btnTraceGraph_Click(object sender, EventArgs e)
        {
            typegraph = "line";

            // The dialog is seeded with the loaded file's first and last tick times.
            TraceOptions frm1 = new TraceOptions(datedebfile,datefinfile,this);
            if (frm1.ShowDialog(this) == DialogResult.OK)
            {
                TypeRes = frm1.TypeRes;
                datedebtrace = frm1.datedeb;
                datefintrace = frm1.datefin;
                NbTicks = frm1.NbTicks;
                FullData = frm1.FullData;
                FastLine = frm1.FastLine;
                if (frm1.AffTrd) AffTrd = true ;
                    else AffTrd = false;
            }
            else return;

            // The 1000L literal makes the product long. Example: 1,000 hours gives 3,600,000,000
            // ms, which would overflow an int. "heures" with 4 gives 14,400,000.
            if (TypeRes == "secondes") interval = NbTicks * 1000L;
            if (TypeRes == "minutes") interval = NbTicks * 1000L * 60;
            if (TypeRes == "heures") interval = NbTicks * 1000L * 60 * 60;
            if (TypeRes == "jours") interval = NbTicks;

            
            labelInfo.Text = "Calculate...";
            labelInfo.Refresh();
            // Both series are dropped and the zoom is reset before the new trace, so no old points
            // stay on the chart.
            if (chart1.Series.IndexOf("Series1") != -1) chart1.Series.Remove(chart1.Series["Series1"]);
            if (chart1.Series.IndexOf("Series2") != -1) chart1.Series.Remove(chart1.Series["Series2"]);
            chart1.ChartAreas[0].RecalculateAxesScale();
            chart1.ChartAreas[0].AxisX.ScaleView.ZoomReset(0);
            chart1.ChartAreas[0].AxisY.ScaleView.ZoomReset(0);
           
            // Candlesticks are used unless the unit is ticks with a bar size of 1; that single
            // case draws two lines.
            if ((TypeRes == "ticks" && NbTicks != 1) || (TypeRes != "ticks"))
            {
                chart1.Series.Add("Series1");
                chart1.Series["Series1"].ChartType = SeriesChartType.Candlestick;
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
            else
            {
                // Line mode draws two series, Series1 and Series2, each switched between FastLine
                // and Line by the option.
                if (chart1.Series.IndexOf("Series1") == -1)
                    chart1.Series.Add("Series1");
                    if (FastLine) chart1.Series["Series1"].ChartType = SeriesChartType.FastLine;
                    else chart1.Series["Series1"].ChartType = SeriesChartType.Line;


                if (chart1.Series.IndexOf("Series2") == -1) chart1.Series.Add("Series2");
                if (FastLine) chart1.Series["Series2"].ChartType = SeriesChartType.FastLine;
                else chart1.Series["Series2"].ChartType = SeriesChartType.Line;

                typegraph = "line";
            };
                

            progressBar1.Visible = true;
            // Disabling the button prevents starting backgroundWorker4 again while it runs.
            btnTraceGraph.Enabled = false;
            btnAnulTraceGraph.Visible = true;


            // Reset for the same reason as before the tick load.
            highestPercentageReached = 0;
            backgroundWorker4.RunWorkerAsync();
        }

        /// <summary>
        /// Parses a news calendar on the UI thread into the parallel datenews, timenews and IDnews
        /// lists. It then enables backtesting when a strategy is chosen.
        /// </summary>
        private void btnLoadNews_Click(object sender, EventArgs e)
        {

            nombreNews = 0;
            OpenFileDialog openFileDialog2 = new OpenFileDialog();
            openFileDialog2.InitialDirectory = Application.StartupPath + "\\data\\news"; 
            openFileDialog2.Filter = "Texte(*.TXT;*.CSV)|*.TXT;*.CSV|Tous les fichiers (*.*)|*.* ";

            // On cancel, FILE_NAME_NEWS keeps its previous value, so the check below applies to
            // the last chosen file.
            if (openFileDialog2.ShowDialog() == DialogResult.OK)
            {
                FILE_NAME_NEWS = openFileDialog2.FileName;
            }
            if (!File.Exists(FILE_NAME_NEWS))
            {
                labelInfo.Text = string.Format("{0} does not exist! ", FILE_NAME_NEWS);
            }
            else
            {
                // alloc
                datenews.Clear(); datenews.Capacity = 0;
                timenews.Clear(); timenews.Capacity = 0;
                IDnews.Clear(); IDnews.Capacity = 0;

                // allocation pour les listes de news
                indicenews_deb.Clear(); indicenews_deb.Capacity = 0;
                indicenews_fin.Clear(); indicenews_fin.Capacity = 0;
                indicenews_news.Clear(); indicenews_news.Capacity = 0;

                nbretradednews = 0;
                // Called after the lists and counters are emptied, before parsing.
                resetBT();

                iStart = Environment.TickCount;

                FileStream fs1 = new FileStream(FILE_NAME_NEWS, FileMode.Open, FileAccess.Read, FileShare.Read);
                int it1 = 0;

                labelInfo.Text = "Calculate...";
                labelInfo.Refresh();

                using (StreamReader sr1 = new StreamReader(fs1))
                {
                    while (sr1.Peek() > -1)
                    {
                        // The first line is read and discarded as a header.
                        if (it1 == 0) sr1.ReadLine();
                        it1 = 1;
                        String[] news = sr1.ReadLine().Split(',');
                        if (news.Length != 1)
                        {
                            // After column 0, fields come in triples: id, date, time. Example: 7
                            // fields give (7 - 1) / 3 = 2 items, read from fields 1 to 3 and 4 to
                            // 6.
                            int i3 = (news.Length - 1) / 3;
                            for (int j1 = 1; j1 <= i3; j1++)
                            {
                                int idnew;
                                int datenew;
                                idnew = System.Convert.ToInt32(news[1 + 3 * (j1 - 1)]);
                                datenew = System.Convert.ToInt32(news[2 + 3 * (j1 - 1)]);
                                // A date of 0 marks an empty slot, and the whole item is skipped.
                                if (datenew != 0)
                                {
                                    IDnews.Add(idnew);
                                    datenews.Add(datenew);

                                    int timenew = System.Convert.ToInt32(news[3 + 3 * (j1 - 1)]);
                                    // hhmm becomes hhmmss. Example: 1430 gives 10000 × 14 + 30 ×
                                    // 100 = 143000, the same form as ConvertDateTimeToTimeInt
                                    // without milliseconds.
                                    int timenew1 = (10000 * (timenew / 100)) + (timenew % 100) * 100;

                                    timenews.Add(timenew1);
                                    nombreNews += 1;
                                }
                            }
                        };


                    }
                }
                fs1.Close();
                int IntNewsTotTime = Environment.TickCount - iStart;

                // The last news is looked up only when at least one item was kept.
                labelInfo.Text = "Ready\ndurée = " +
                (Convert.ToDouble(IntNewsTotTime)/1000).ToString()
                + " s\nnombre de news : " + nombreNews.ToString() + (nombreNews == 0 ? "" : "\ndernière news : "
                + datenews[nombreNews - 1].ToString() + " " + timenews[nombreNews - 1].ToString() + " (hhmmss)");
                
                if (TypeStrat != "") {
                    
                    // Both news strategies also need a tick file chosen; every other strategy is
                    // enabled as soon as news is loaded.
                    if ((TypeStrat != "scalpnews") && (TypeStrat != "scalpnews_decal")) btnBackTest.Enabled = true;
                    else
                    { if (FILE_NAME != "") btnBackTest.Enabled = true; }

               }

            };
        }

        private void TraceBTOne()
        {
           
        }

        private void btbt(object sender, EventArgs e)
        {

        }
    }
}
