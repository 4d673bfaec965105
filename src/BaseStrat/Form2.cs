using System;
using System.Windows.Forms;
using Backtest;

namespace BaseStrat
{
    public partial class Form2 : Form
    {
        public string TypeStrat;
        public BT bt;
        Form1 _form1;

        /// <summary>
        /// Liste des trades du dernier backtest; un double-clic trace le trade dans Form7.
        /// </summary>
        public Form2(string TypeStrat0, BT bt0, Form1 form1)
        {
            InitializeComponent();
            _form1 = form1;
            TypeStrat = TypeStrat0;
            bt = bt0;

            for (int i = 1; i <= bt.nbTrd; i++)
            {
                Trades trd = bt.Trds[i - 1];
                dataGridView1.Rows.Add(i, trd.typeEnt, _form1.ConvertDateTimeToString(trd.dtent), trd.entR,
                    trd.typeExt, _form1.ConvertDateTimeToString(trd.dtext), trd.extR, Math.Round(trd.profit, 2));
            }
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            // les trades sont numérotés à partir de 1, comme Form7 lit Trds[numtrd - 1]
            Form7 form = new Form7(TypeStrat, e.RowIndex + 1, bt, true, _form1);
            form.Show();
        }

        private void btnTousTrades_Click(object sender, EventArgs e)
        {
            // numtrd = 0 : tous les trades
            Form7 form = new Form7(TypeStrat, 0, bt, true, _form1);
            form.Show();
        }
    }
}
