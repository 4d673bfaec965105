using System;
using System.Windows.Forms;
using Backtest;

namespace BaseStrat
{
    public partial class Form3 : Form
    {
        public DateTime datedeb, datefin;
        public string TypeStrat;
        public int NbBT;
        public BT[] BTs;
        Form1 _form1;

        /// <summary>
        /// Liste des tests d'une optimisation; un double-clic montre l'equity du test dans Form4.
        /// </summary>
        public Form3(DateTime datedeb0, DateTime datefin0, string TypeStrat0, int NbBT0, BT[] BTs0, Form1 form1)
        {
            InitializeComponent();
            _form1 = form1;
            datedeb = datedeb0;
            datefin = datefin0;
            TypeStrat = TypeStrat0;
            NbBT = NbBT0;
            BTs = BTs0;

            for (int i = 0; i < NbBT; i++)
            {
                BT bt = BTs[i];
                dataGridView1.Rows.Add(i + 1, bt.deltaTdeb, bt.deltaTfin, bt.TS, bt.SL, bt.BE, bt.TP, bt.trig, bt.slip, bt.nmin, bt.ACC,
                    bt.nbTrd, bt.nbwinB + bt.nbwinS, bt.nblossB + bt.nblossS, Math.Round(bt.Equity, 2), Math.Round(bt.ClosePrf, 2),
                    Math.Round(bt.OpenPrf, 2), Math.Round(bt.DDMax, 2), bt.TotalCom);
            }
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            Form4 form = new Form4(datedeb, datefin, TypeStrat, BTs[e.RowIndex], false, _form1);
            form.Show();
        }
    }
}
