namespace BaseStrat
{
    partial class TraceOptions
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Libérer toutes les ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TraceOptions));
            this.buttonOptionstrace = new System.Windows.Forms.Button();
            this.option_ticks = new System.Windows.Forms.RadioButton();
            this.text_Nticks = new System.Windows.Forms.TextBox();
            this.labelNticks = new System.Windows.Forms.Label();
            this.option_minutes = new System.Windows.Forms.RadioButton();
            this.labelNminutes = new System.Windows.Forms.Label();
            this.text_Nminutes = new System.Windows.Forms.TextBox();
            this.option_secondes = new System.Windows.Forms.RadioButton();
            this.labelNsecondes = new System.Windows.Forms.Label();
            this.text_Nsecondes = new System.Windows.Forms.TextBox();
            this.option_jours = new System.Windows.Forms.RadioButton();
            this.labelNjours = new System.Windows.Forms.Label();
            this.text_Njours = new System.Windows.Forms.TextBox();
            this.check_fulldata = new System.Windows.Forms.CheckBox();
            this.label_deb = new System.Windows.Forms.Label();
            this.label_deb_trace = new System.Windows.Forms.Label();
            this.label_fin = new System.Windows.Forms.Label();
            this.label_fin_trace = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.dateTimePickerDeb = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerFin = new System.Windows.Forms.DateTimePicker();
            this.text_fin = new System.Windows.Forms.TextBox();
            this.text_deb = new System.Windows.Forms.TextBox();
            this.textBoxNbBars = new System.Windows.Forms.TextBox();
            this.checkBoxNbBars = new System.Windows.Forms.CheckBox();
            this.text_Nheures = new System.Windows.Forms.TextBox();
            this.labelNheures = new System.Windows.Forms.Label();
            this.option_heures = new System.Windows.Forms.RadioButton();
            this.checkBoxFastLine = new System.Windows.Forms.CheckBox();
            this.checkBoxAffTrd = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // buttonOptionstrace
            // 
            this.buttonOptionstrace.Location = new System.Drawing.Point(469, 79);
            this.buttonOptionstrace.Name = "buttonOptionstrace";
            this.buttonOptionstrace.Size = new System.Drawing.Size(88, 30);
            this.buttonOptionstrace.TabIndex = 0;
            this.buttonOptionstrace.Text = "OK";
            this.buttonOptionstrace.UseVisualStyleBackColor = true;
            this.buttonOptionstrace.Click += new System.EventHandler(this.buttonOptionstrace_Click);
            // 
            // option_ticks
            // 
            this.option_ticks.AutoSize = true;
            this.option_ticks.Location = new System.Drawing.Point(29, 37);
            this.option_ticks.Name = "option_ticks";
            this.option_ticks.Size = new System.Drawing.Size(47, 17);
            this.option_ticks.TabIndex = 1;
            this.option_ticks.Text = "ticks";
            this.option_ticks.UseVisualStyleBackColor = true;
            this.option_ticks.CheckedChanged += new System.EventHandler(this.option_ticks_CheckedChanged);
            // 
            // text_Nticks
            // 
            this.text_Nticks.Location = new System.Drawing.Point(237, 36);
            this.text_Nticks.Name = "text_Nticks";
            this.text_Nticks.Size = new System.Drawing.Size(63, 20);
            this.text_Nticks.TabIndex = 2;
            this.text_Nticks.Text = "1";
            this.text_Nticks.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.text_Nticks.TextChanged += new System.EventHandler(this.text_Nticks_TextChanged);
            // 
            // labelNticks
            // 
            this.labelNticks.AutoSize = true;
            this.labelNticks.Location = new System.Drawing.Point(131, 39);
            this.labelNticks.Name = "labelNticks";
            this.labelNticks.Size = new System.Drawing.Size(69, 13);
            this.labelNticks.TabIndex = 3;
            this.labelNticks.Text = "nb ticks/bars";
            // 
            // option_minutes
            // 
            this.option_minutes.AutoSize = true;
            this.option_minutes.Checked = true;
            this.option_minutes.Location = new System.Drawing.Point(29, 92);
            this.option_minutes.Name = "option_minutes";
            this.option_minutes.Size = new System.Drawing.Size(61, 17);
            this.option_minutes.TabIndex = 4;
            this.option_minutes.TabStop = true;
            this.option_minutes.Text = "minutes";
            this.option_minutes.UseVisualStyleBackColor = true;
            this.option_minutes.CheckedChanged += new System.EventHandler(this.option_minutes_CheckedChanged);
            // 
            // labelNminutes
            // 
            this.labelNminutes.AutoSize = true;
            this.labelNminutes.Location = new System.Drawing.Point(131, 94);
            this.labelNminutes.Name = "labelNminutes";
            this.labelNminutes.Size = new System.Drawing.Size(83, 13);
            this.labelNminutes.TabIndex = 5;
            this.labelNminutes.Text = "nb minutes/bars";
            // 
            // text_Nminutes
            // 
            this.text_Nminutes.Location = new System.Drawing.Point(237, 91);
            this.text_Nminutes.Name = "text_Nminutes";
            this.text_Nminutes.Size = new System.Drawing.Size(63, 20);
            this.text_Nminutes.TabIndex = 6;
            this.text_Nminutes.Text = "5";
            this.text_Nminutes.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.text_Nminutes.TextChanged += new System.EventHandler(this.text_Nminutes_TextChanged);
            // 
            // option_secondes
            // 
            this.option_secondes.AutoSize = true;
            this.option_secondes.Location = new System.Drawing.Point(29, 64);
            this.option_secondes.Name = "option_secondes";
            this.option_secondes.Size = new System.Drawing.Size(71, 17);
            this.option_secondes.TabIndex = 7;
            this.option_secondes.Text = "secondes";
            this.option_secondes.UseVisualStyleBackColor = true;
            this.option_secondes.CheckedChanged += new System.EventHandler(this.option_secondes_CheckedChanged);
            // 
            // labelNsecondes
            // 
            this.labelNsecondes.AutoSize = true;
            this.labelNsecondes.Location = new System.Drawing.Point(131, 66);
            this.labelNsecondes.Name = "labelNsecondes";
            this.labelNsecondes.Size = new System.Drawing.Size(93, 13);
            this.labelNsecondes.TabIndex = 8;
            this.labelNsecondes.Text = "nb secondes/bars";
            // 
            // text_Nsecondes
            // 
            this.text_Nsecondes.Location = new System.Drawing.Point(237, 63);
            this.text_Nsecondes.Name = "text_Nsecondes";
            this.text_Nsecondes.Size = new System.Drawing.Size(63, 20);
            this.text_Nsecondes.TabIndex = 9;
            this.text_Nsecondes.Text = "1";
            this.text_Nsecondes.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.text_Nsecondes.TextChanged += new System.EventHandler(this.text_Nsecondes_TextChanged);
            // 
            // option_jours
            // 
            this.option_jours.AutoSize = true;
            this.option_jours.Location = new System.Drawing.Point(29, 146);
            this.option_jours.Name = "option_jours";
            this.option_jours.Size = new System.Drawing.Size(47, 17);
            this.option_jours.TabIndex = 10;
            this.option_jours.Text = "jours";
            this.option_jours.UseVisualStyleBackColor = true;
            this.option_jours.CheckedChanged += new System.EventHandler(this.option_jours_CheckedChanged);
            // 
            // labelNjours
            // 
            this.labelNjours.AutoSize = true;
            this.labelNjours.Location = new System.Drawing.Point(131, 148);
            this.labelNjours.Name = "labelNjours";
            this.labelNjours.Size = new System.Drawing.Size(69, 13);
            this.labelNjours.TabIndex = 11;
            this.labelNjours.Text = "nb jours/bars";
            // 
            // text_Njours
            // 
            this.text_Njours.Location = new System.Drawing.Point(237, 145);
            this.text_Njours.Name = "text_Njours";
            this.text_Njours.Size = new System.Drawing.Size(62, 20);
            this.text_Njours.TabIndex = 12;
            this.text_Njours.Text = "1";
            this.text_Njours.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.text_Njours.TextChanged += new System.EventHandler(this.text_Njours_TextChanged);
            // 
            // check_fulldata
            // 
            this.check_fulldata.AutoSize = true;
            this.check_fulldata.Checked = true;
            this.check_fulldata.CheckState = System.Windows.Forms.CheckState.Checked;
            this.check_fulldata.Location = new System.Drawing.Point(24, 195);
            this.check_fulldata.Name = "check_fulldata";
            this.check_fulldata.Size = new System.Drawing.Size(115, 17);
            this.check_fulldata.TabIndex = 13;
            this.check_fulldata.Text = "toutes les données";
            this.check_fulldata.UseVisualStyleBackColor = true;
            this.check_fulldata.CheckedChanged += new System.EventHandler(this.check_fulldata_CheckedChanged);
            // 
            // label_deb
            // 
            this.label_deb.AutoSize = true;
            this.label_deb.Location = new System.Drawing.Point(161, 196);
            this.label_deb.Name = "label_deb";
            this.label_deb.Size = new System.Drawing.Size(119, 13);
            this.label_deb.TabIndex = 15;
            this.label_deb.Text = "date de début du fichier";
            // 
            // label_deb_trace
            // 
            this.label_deb_trace.AutoSize = true;
            this.label_deb_trace.Location = new System.Drawing.Point(161, 233);
            this.label_deb_trace.Name = "label_deb_trace";
            this.label_deb_trace.Size = new System.Drawing.Size(115, 13);
            this.label_deb_trace.TabIndex = 15;
            this.label_deb_trace.Text = "date de début du tracé";
            // 
            // label_fin
            // 
            this.label_fin.AutoSize = true;
            this.label_fin.Location = new System.Drawing.Point(451, 196);
            this.label_fin.Name = "label_fin";
            this.label_fin.Size = new System.Drawing.Size(103, 13);
            this.label_fin.TabIndex = 15;
            this.label_fin.Text = "date de fin du fichier";
            // 
            // label_fin_trace
            // 
            this.label_fin_trace.AutoSize = true;
            this.label_fin_trace.Location = new System.Drawing.Point(451, 233);
            this.label_fin_trace.Name = "label_fin_trace";
            this.label_fin_trace.Size = new System.Drawing.Size(99, 13);
            this.label_fin_trace.TabIndex = 15;
            this.label_fin_trace.Text = "date de fin du tracé";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(578, 79);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(87, 30);
            this.btnCancel.TabIndex = 21;
            this.btnCancel.Text = "Annuler";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // textBox1
            // 
            this.textBox1.Enabled = false;
            this.textBox1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBox1.Location = new System.Drawing.Point(71, 318);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(594, 202);
            this.textBox1.TabIndex = 23;
            this.textBox1.Text = resources.GetString("textBox1.Text");
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // dateTimePickerDeb
            // 
            this.dateTimePickerDeb.CustomFormat = "dd/MM/yyy HH:mm:ss";
            this.dateTimePickerDeb.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerDeb.Location = new System.Drawing.Point(286, 231);
            this.dateTimePickerDeb.Name = "dateTimePickerDeb";
            this.dateTimePickerDeb.Size = new System.Drawing.Size(148, 20);
            this.dateTimePickerDeb.TabIndex = 24;
            this.dateTimePickerDeb.ValueChanged += new System.EventHandler(this.dateTimePickerDeb_ValueChanged);
            // 
            // dateTimePickerFin
            // 
            this.dateTimePickerFin.CustomFormat = "dd/MM/yyy HH:mm:ss";
            this.dateTimePickerFin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerFin.Location = new System.Drawing.Point(564, 230);
            this.dateTimePickerFin.Name = "dateTimePickerFin";
            this.dateTimePickerFin.Size = new System.Drawing.Size(148, 20);
            this.dateTimePickerFin.TabIndex = 25;
            this.dateTimePickerFin.ValueChanged += new System.EventHandler(this.dateTimePickerFin_ValueChanged);
            // 
            // text_fin
            // 
            this.text_fin.Enabled = false;
            this.text_fin.Location = new System.Drawing.Point(564, 192);
            this.text_fin.Name = "text_fin";
            this.text_fin.Size = new System.Drawing.Size(148, 20);
            this.text_fin.TabIndex = 19;
            // 
            // text_deb
            // 
            this.text_deb.Enabled = false;
            this.text_deb.Location = new System.Drawing.Point(286, 192);
            this.text_deb.Name = "text_deb";
            this.text_deb.Size = new System.Drawing.Size(148, 20);
            this.text_deb.TabIndex = 16;
            // 
            // textBoxNbBars
            // 
            this.textBoxNbBars.Location = new System.Drawing.Point(657, 270);
            this.textBoxNbBars.Name = "textBoxNbBars";
            this.textBoxNbBars.Size = new System.Drawing.Size(55, 20);
            this.textBoxNbBars.TabIndex = 27;
            this.textBoxNbBars.Text = "1";
            this.textBoxNbBars.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxNbBars.TextChanged += new System.EventHandler(this.textBoxNbBars_TextChanged);
            // 
            // checkBoxNbBars
            // 
            this.checkBoxNbBars.AutoSize = true;
            this.checkBoxNbBars.Location = new System.Drawing.Point(504, 272);
            this.checkBoxNbBars.Name = "checkBoxNbBars";
            this.checkBoxNbBars.Size = new System.Drawing.Size(143, 17);
            this.checkBoxNbBars.TabIndex = 28;
            this.checkBoxNbBars.Text = "Choix du nombre de bars";
            this.checkBoxNbBars.UseVisualStyleBackColor = true;
            this.checkBoxNbBars.CheckedChanged += new System.EventHandler(this.checkBoxNbBars_CheckedChanged);
            // 
            // text_Nheures
            // 
            this.text_Nheures.Location = new System.Drawing.Point(237, 118);
            this.text_Nheures.Name = "text_Nheures";
            this.text_Nheures.Size = new System.Drawing.Size(62, 20);
            this.text_Nheures.TabIndex = 31;
            this.text_Nheures.Text = "1";
            this.text_Nheures.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.text_Nheures.TextChanged += new System.EventHandler(this.text_Nheures_TextChanged);
            // 
            // labelNheures
            // 
            this.labelNheures.AutoSize = true;
            this.labelNheures.Location = new System.Drawing.Point(131, 121);
            this.labelNheures.Name = "labelNheures";
            this.labelNheures.Size = new System.Drawing.Size(79, 13);
            this.labelNheures.TabIndex = 30;
            this.labelNheures.Text = "nb heures/bars";
            // 
            // option_heures
            // 
            this.option_heures.AutoSize = true;
            this.option_heures.Location = new System.Drawing.Point(29, 119);
            this.option_heures.Name = "option_heures";
            this.option_heures.Size = new System.Drawing.Size(57, 17);
            this.option_heures.TabIndex = 29;
            this.option_heures.Text = "heures";
            this.option_heures.UseVisualStyleBackColor = true;
            this.option_heures.CheckedChanged += new System.EventHandler(this.option_heures_CheckedChanged);
            // 
            // checkBoxFastLine
            // 
            this.checkBoxFastLine.AutoSize = true;
            this.checkBoxFastLine.Enabled = false;
            this.checkBoxFastLine.Location = new System.Drawing.Point(469, 132);
            this.checkBoxFastLine.Name = "checkBoxFastLine";
            this.checkBoxFastLine.Size = new System.Drawing.Size(66, 17);
            this.checkBoxFastLine.TabIndex = 32;
            this.checkBoxFastLine.Text = "FastLine";
            this.checkBoxFastLine.UseVisualStyleBackColor = true;
            this.checkBoxFastLine.CheckedChanged += new System.EventHandler(this.checkBoxFastLine_CheckedChanged);
            // 
            // checkBoxAffTrd
            // 
            this.checkBoxAffTrd.AutoSize = true;
            this.checkBoxAffTrd.Enabled = false;
            this.checkBoxAffTrd.Location = new System.Drawing.Point(578, 132);
            this.checkBoxAffTrd.Name = "checkBoxAffTrd";
            this.checkBoxAffTrd.Size = new System.Drawing.Size(110, 17);
            this.checkBoxAffTrd.TabIndex = 33;
            this.checkBoxAffTrd.Text = "Afficher les trades";
            this.checkBoxAffTrd.UseVisualStyleBackColor = true;
            this.checkBoxAffTrd.CheckedChanged += new System.EventHandler(this.checkBoxAffTrd_CheckedChanged);
            // 
            // TraceOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(743, 532);
            this.Controls.Add(this.checkBoxAffTrd);
            this.Controls.Add(this.checkBoxFastLine);
            this.Controls.Add(this.text_Nheures);
            this.Controls.Add(this.labelNheures);
            this.Controls.Add(this.option_heures);
            this.Controls.Add(this.checkBoxNbBars);
            this.Controls.Add(this.textBoxNbBars);
            this.Controls.Add(this.dateTimePickerFin);
            this.Controls.Add(this.dateTimePickerDeb);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.text_fin);
            this.Controls.Add(this.text_deb);
            this.Controls.Add(this.label_fin_trace);
            this.Controls.Add(this.label_deb_trace);
            this.Controls.Add(this.label_fin);
            this.Controls.Add(this.label_deb);
            this.Controls.Add(this.check_fulldata);
            this.Controls.Add(this.text_Njours);
            this.Controls.Add(this.labelNjours);
            this.Controls.Add(this.option_jours);
            this.Controls.Add(this.text_Nsecondes);
            this.Controls.Add(this.labelNsecondes);
            this.Controls.Add(this.option_secondes);
            this.Controls.Add(this.text_Nminutes);
            this.Controls.Add(this.labelNminutes);
            this.Controls.Add(this.option_minutes);
            this.Controls.Add(this.labelNticks);
            this.Controls.Add(this.text_Nticks);
            this.Controls.Add(this.option_ticks);
            this.Controls.Add(this.buttonOptionstrace);
            this.Name = "TraceOptions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Options de tracé";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonOptionstrace;
        private System.Windows.Forms.RadioButton option_ticks;
        private System.Windows.Forms.TextBox text_Nticks;
        private System.Windows.Forms.Label labelNticks;
        private System.Windows.Forms.RadioButton option_minutes;
        private System.Windows.Forms.Label labelNminutes;
        private System.Windows.Forms.TextBox text_Nminutes;
        private System.Windows.Forms.RadioButton option_secondes;
        private System.Windows.Forms.Label labelNsecondes;
        private System.Windows.Forms.TextBox text_Nsecondes;
        private System.Windows.Forms.RadioButton option_jours;
        private System.Windows.Forms.Label labelNjours;
        private System.Windows.Forms.TextBox text_Njours;
        private System.Windows.Forms.CheckBox check_fulldata;
        private System.Windows.Forms.Label label_deb;
        private System.Windows.Forms.Label label_deb_trace;
        private System.Windows.Forms.Label label_fin;
        private System.Windows.Forms.Label label_fin_trace;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.DateTimePicker dateTimePickerDeb;
        private System.Windows.Forms.DateTimePicker dateTimePickerFin;
        private System.Windows.Forms.TextBox text_fin;
        private System.Windows.Forms.TextBox text_deb;
        private System.Windows.Forms.TextBox textBoxNbBars;
        private System.Windows.Forms.CheckBox checkBoxNbBars;
        private System.Windows.Forms.TextBox text_Nheures;
        private System.Windows.Forms.Label labelNheures;
        private System.Windows.Forms.RadioButton option_heures;
        private System.Windows.Forms.CheckBox checkBoxFastLine;
        private System.Windows.Forms.CheckBox checkBoxAffTrd;
    }
}
