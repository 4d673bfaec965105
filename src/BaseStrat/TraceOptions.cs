/*
 * Dialog for choosing a bar resolution (unit and count per bar) and a plotting range, exposed
 * through public fields the caller reads once it closes. The constructor takes an initial range
 * and a Form1 whose timestamps and tick count feed CalcFin. Unit buttons and count boxes keep
 * TypeRes and NbTicks in step. Once full-data mode is off and a bar count is chosen, CalcFin moves
 * the end picker to start plus NbTicks × NbBars units. The picker handlers copy dates into datedeb
 * and datefin and leave full-data mode when a date differs from the initial one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BaseStrat
{
    public partial class TraceOptions : Form
    {
        /// <summary>
        /// One of "ticks", "secondes", "minutes", "heures" or "jours", matched by string in the
        /// handlers and CalcFin; the default agrees with the minutes button checked at startup.
        /// </summary>
        public string TypeRes = "minutes";
        /// <summary>
        /// Units per bar for TypeRes; a unit switch reloads it from that unit's own box, so each
        /// unit keeps its own count.
        /// </summary>
        public int NbTicks = 5;
        public DateTime datedeb;
        public DateTime datefin;
        /// <summary>
        /// The range given at construction, restored when full-data mode is checked and compared
        /// against to detect when a picker leaves it.
        /// </summary>
        public DateTime datedebinit;
        public DateTime datefininit;
        /// <summary>
        /// Taken from Form1 in the constructor; CalcFin indexes its first nombreTickdata entries in
        /// the ticks case, so that count must not exceed the list length.
        /// </summary>
        public List<DateTime> datetime = new List<DateTime>();
        public bool FullData = true;
        public int nombreTickdata = 0;
        public bool FastLine = false;
        public bool AffTrd = false;
        /// <summary>
        /// Set by CalcFin from textBoxNbBars; non-numeric text gives 0.
        /// </summary>
        public int NbBars;
        




        public TraceOptions(DateTime datedeb0, DateTime datefin0,Form1 form1)
        {
            InitializeComponent();

            buttonOptionstrace.DialogResult = DialogResult.OK;
            btnCancel.DialogResult = DialogResult.Cancel;            
           
            datedeb = datedeb0;
            datefin = datefin0;
            datedebinit = datedeb0;
            datefininit = datefin0;
            text_deb.Text = datedeb.ToString();
            text_fin.Text = datefin.ToString();
            // Assigning a value that differs raises ValueChanged, whose handlers copy it into
            // datedeb or datefin; full-data mode stays on, as these are the first and last dates.
            dateTimePickerDeb.Value = datedeb;
            dateTimePickerFin.Value = datefin;


            datetime = form1.datetime;
            nombreTickdata = form1.nombreTickdata;

            // Trade display can be chosen only when Form1's NbBT and nbtrdTot are both nonzero.
            if (form1.NbBT != 0 && form1.nbtrdTot !=0)
                checkBoxAffTrd.Enabled = true;
            else
                checkBoxAffTrd.Enabled = false;


        }



        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Rereads the count for the selected unit with Convert.ToInt32, which throws on
        /// non-numeric text instead of giving 0 as the TryParse calls do; the button's DialogResult
        /// reports OK to the caller.
        /// </summary>
        private void buttonOptionstrace_Click(object sender, EventArgs e)
        {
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
            Close();
        }

        /// <summary>
        /// Selecting a unit loads NbTicks from that unit's box and, in bar-count mode, recomputes
        /// the end; FastLine is offered only for one tick per bar, and each other unit disables it.
        /// </summary>
        private void option_ticks_CheckedChanged(object sender, EventArgs e)
        {
            if (option_ticks.Checked)
            {
                TypeRes = "ticks";
                int.TryParse(text_Nticks.Text, out NbTicks);
                if (!check_fulldata.Checked && checkBoxNbBars.Checked)
                    CalcFin();
                if (NbTicks == 1)
                    checkBoxFastLine.Enabled = true;

            }
        }

        private void option_secondes_CheckedChanged(object sender, EventArgs e)
        {
            if (option_secondes.Checked)
            {
                TypeRes = "secondes";
                int.TryParse(text_Nsecondes.Text, out NbTicks);
                if (!check_fulldata.Checked && checkBoxNbBars.Checked)
                    CalcFin();
                

                checkBoxFastLine.Enabled = false;

            }
        }

        private void option_minutes_CheckedChanged(object sender, EventArgs e)
        {
            if (option_minutes.Checked)
            {
                TypeRes = "minutes";
                int.TryParse(text_Nminutes.Text, out NbTicks);
                if (!check_fulldata.Checked && checkBoxNbBars.Checked)
                    CalcFin();

                
                checkBoxFastLine.Enabled = false;
            }
        }

        private void option_heures_CheckedChanged(object sender, EventArgs e)
        {
            if(option_heures.Checked)
            {
                TypeRes = "heures";
                int.TryParse(text_Nheures.Text, out NbTicks);
                if (!check_fulldata.Checked && checkBoxNbBars.Checked)
                    CalcFin();


                checkBoxFastLine.Enabled = false;
            }

        }

        private void option_jours_CheckedChanged(object sender, EventArgs e)
        {
            if (option_jours.Checked)
            {
                TypeRes = "jours";
                int.TryParse(text_Njours.Text, out NbTicks);
                if (!check_fulldata.Checked && checkBoxNbBars.Checked)
                    CalcFin();
                
                checkBoxFastLine.Enabled = false;

            }
        }

        /// <summary>
        /// Checking restores both pickers to the initial range, so their handlers see the initial
        /// dates and leave the box checked. Unchecking recomputes the end when a bar count is
        /// chosen.
        /// </summary>
        private void check_fulldata_CheckedChanged(object sender, EventArgs e)
        {
            if (check_fulldata.Checked)
            {
                FullData = true;
                dateTimePickerDeb.Value = datedebinit;
                dateTimePickerFin.Value = datefininit;
            }
            else
            {
                FullData = false;
                if(checkBoxNbBars.Checked)
                     CalcFin();
            }
        }

        private void text_Nticks_TextChanged(object sender, EventArgs e)
        {
            // Editing a count selects its unit, which can raise that option's handler before the
            // value is read here. Empty or non-numeric text, as while the box is cleared to type a
            // new number, counts as 0.
            option_ticks.Checked = true;
            int.TryParse(text_Nticks.Text, out NbTicks);
            if (!check_fulldata.Checked && checkBoxNbBars.Checked)
                CalcFin();
            
            
            if (NbTicks == 1 && option_ticks.Checked)
                checkBoxFastLine.Enabled = true;
            else
                checkBoxFastLine.Enabled = false;
            
        }

        private void text_Nsecondes_TextChanged(object sender, EventArgs e)
        {
            option_secondes.Checked = true;
            int.TryParse(text_Nsecondes.Text, out NbTicks);
            if (!check_fulldata.Checked && checkBoxNbBars.Checked)
                CalcFin();
            
        }

        private void text_Nminutes_TextChanged(object sender, EventArgs e)
        {
            option_minutes.Checked = true;
            int.TryParse(text_Nminutes.Text, out NbTicks);
            if (!check_fulldata.Checked && checkBoxNbBars.Checked)
                CalcFin();
            
            
        }

        private void text_Nheures_TextChanged(object sender, EventArgs e)
        {
            option_heures.Checked = true;
            int.TryParse(text_Nheures.Text, out NbTicks);
            if (!check_fulldata.Checked && checkBoxNbBars.Checked)
                CalcFin();

        }

        private void text_Njours_TextChanged(object sender, EventArgs e)
        {
            option_jours.Checked = true;
            int.TryParse(text_Njours.Text, out NbTicks);
            if (!check_fulldata.Checked && checkBoxNbBars.Checked)
                CalcFin();
            
        }
    

        private void dateTimePickerDeb_ValueChanged(object sender, EventArgs e)
        {
            datedeb = dateTimePickerDeb.Value;
            // Any other start than the first date leaves full-data mode; the end then follows the
            // bar count.
            if (datedeb != datedebinit) check_fulldata.Checked = false;
            // When the line above clears full-data mode, that box's handler already runs CalcFin,
            // so this call can run it a second time.
            if (!check_fulldata.Checked && checkBoxNbBars.Checked)
                CalcFin();

        }

        private void dateTimePickerFin_ValueChanged(object sender, EventArgs e)
        {
            datefin = dateTimePickerFin.Value;

            // The end is not recomputed here; a CalcFin result that differs from the initial end
            // also clears full-data mode through this line.
            if (datefin != datefininit) check_fulldata.Checked = false;
        }

        /// <summary>
        /// For ticks, scans the first nombreTickdata timestamps for the first at or after the start
        /// and sets the end to the timestamp NbTicks × NbBars entries later: start at entry 10 with
        /// 5 ticks × 2 bars gives entry 20. If none qualifies or the target is past the scanned
        /// entries, the end stays as it was. Other units add NbTicks × NbBars of that unit, so 5
        /// minutes × 12 bars from 09:00 gives 10:00.
        /// </summary>
        public void CalcFin()
        {
            int i = 0;
            int x = 0;
            bool af = false;

            if (checkBoxNbBars.Checked)
            {
                int.TryParse(textBoxNbBars.Text, out NbBars);

                // This local hides the field and holds the start picker's value; the datefin field
                // changes only through the end picker's handler.
                DateTime datefin = dateTimePickerDeb.Value;

                if (TypeRes == "ticks")
                {
                    for (i = 0; i < nombreTickdata; i++)
                    {
                        // compare la date de chaque objet d'un point de la fenêtre avec la date de debut
                        if ((datetime[i] >= datefin) && !af)
                        {
                            x = i + (NbTicks * NbBars);
                            af = true;
                        }
                        if (af && i >= x)
                        {
                            dateTimePickerFin.Value = datetime[x];
                            break;
                        }
                    }
                }
                if (TypeRes == "secondes")
                    dateTimePickerFin.Value = datefin.AddSeconds(NbTicks * NbBars);
                if (TypeRes == "minutes")
                    dateTimePickerFin.Value = datefin.AddMinutes(NbTicks * NbBars);
                if (TypeRes == "heures")
                    dateTimePickerFin.Value = datefin.AddHours(NbTicks * NbBars);
                if (TypeRes == "jours")
                    dateTimePickerFin.Value = datefin.AddDays(NbTicks * NbBars);

            }
        }

        /// <summary>
        /// Any toggle, even clearing, leaves full-data mode; CalcFin does nothing once the box is
        /// cleared.
        /// </summary>
        public void checkBoxNbBars_CheckedChanged(object sender, EventArgs e)
        {
            check_fulldata.Checked = false;
                CalcFin();
        }

        /// <summary>
        /// Typing a bar count switches bar mode on; the explicit call covers the case where the box
        /// was already checked and raises no event.
        /// </summary>
        private void textBoxNbBars_TextChanged(object sender, EventArgs e)
        {
            check_fulldata.Checked = false;
            checkBoxNbBars.Checked = true;
            CalcFin();
        }

        /// <summary>
        /// FastLine mirrors the box, which starts disabled until a one-tick resolution enables it.
        /// </summary>
        private void checkBoxFastLine_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxFastLine.Checked)
                FastLine= true;
            else
                FastLine= false;

        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// AffTrd mirrors the box, enabled only by the constructor's NbBT and nbtrdTot test.
        /// </summary>
        private void checkBoxAffTrd_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxAffTrd.Checked)
                AffTrd = true;
            else
                AffTrd = false;
        }
    }
}
