/*
 * Dialog collecting an optional note: OK copies the typed text into Info and closes the dialog
 * with DialogResult.OK.
 */
using System;
using System.Windows.Forms;

namespace BaseStrat
{
    public partial class SaveInfo : Form
    {
        public string Info;
        public SaveInfo()
        {
            InitializeComponent();

            btnInfoOK.DialogResult = DialogResult.OK;
            
        }

        private void btnInfoOK_Click(object sender, EventArgs e)
        {
            Info = textInfo.Text;
            
        }
    }
}
