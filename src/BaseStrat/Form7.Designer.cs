namespace BaseStrat
{
    partial class Form7
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form7));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.text_fin = new System.Windows.Forms.TextBox();
            this.text_deb = new System.Windows.Forms.TextBox();
            this.label_fin_trace = new System.Windows.Forms.Label();
            this.label_deb_trace = new System.Windows.Forms.Label();
            this.label_fin = new System.Windows.Forms.Label();
            this.label_deb = new System.Windows.Forms.Label();
            this.check_fulldata = new System.Windows.Forms.CheckBox();
            this.text_Njours = new System.Windows.Forms.TextBox();
            this.labelNjours = new System.Windows.Forms.Label();
            this.option_jours = new System.Windows.Forms.RadioButton();
            this.text_Nsecondes = new System.Windows.Forms.TextBox();
            this.labelNsecondes = new System.Windows.Forms.Label();
            this.option_secondes = new System.Windows.Forms.RadioButton();
            this.text_Nminutes = new System.Windows.Forms.TextBox();
            this.labelNminutes = new System.Windows.Forms.Label();
            this.option_minutes = new System.Windows.Forms.RadioButton();
            this.labelNticks = new System.Windows.Forms.Label();
            this.text_Nticks = new System.Windows.Forms.TextBox();
            this.option_ticks = new System.Windows.Forms.RadioButton();
            this.buttonOptionstrace = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.backgroundWorker4 = new System.ComponentModel.BackgroundWorker();
            this.btnCancel = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.option_heures = new System.Windows.Forms.RadioButton();
            this.labelNheures = new System.Windows.Forms.Label();
            this.text_Nheures = new System.Windows.Forms.TextBox();
            this.checkBoxNbBars = new System.Windows.Forms.CheckBox();
            this.textBoxNbBars = new System.Windows.Forms.TextBox();
            this.dateTimePickerFin = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerDeb = new System.Windows.Forms.DateTimePicker();
            this.checkBoxFastLine = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Enabled = false;
            this.textBox1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBox1.Location = new System.Drawing.Point(772, 341);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(599, 170);
            this.textBox1.TabIndex = 49;
            this.textBox1.Text = resources.GetString("textBox1.Text");
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(1302, 17);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(87, 28);
            this.btnClose.TabIndex = 48;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // text_fin
            // 
            this.text_fin.Enabled = false;
            this.text_fin.Location = new System.Drawing.Point(1262, 213);
            this.text_fin.Name = "text_fin";
            this.text_fin.Size = new System.Drawing.Size(127, 20);
            this.text_fin.TabIndex = 46;
            // 
            // text_deb
            // 
            this.text_deb.Enabled = false;
            this.text_deb.Location = new System.Drawing.Point(984, 213);
            this.text_deb.Name = "text_deb";
            this.text_deb.Size = new System.Drawing.Size(126, 20);
            this.text_deb.TabIndex = 43;
            // 
            // label_fin_trace
            // 
            this.label_fin_trace.AutoSize = true;
            this.label_fin_trace.Location = new System.Drawing.Point(1153, 252);
            this.label_fin_trace.Name = "label_fin_trace";
            this.label_fin_trace.Size = new System.Drawing.Size(99, 13);
            this.label_fin_trace.TabIndex = 42;
            this.label_fin_trace.Text = "date de fin du tracé";
            // 
            // label_deb_trace
            // 
            this.label_deb_trace.AutoSize = true;
            this.label_deb_trace.Location = new System.Drawing.Point(863, 252);
            this.label_deb_trace.Name = "label_deb_trace";
            this.label_deb_trace.Size = new System.Drawing.Size(115, 13);
            this.label_deb_trace.TabIndex = 41;
            this.label_deb_trace.Text = "date de début du tracé";
            // 
            // label_fin
            // 
            this.label_fin.AutoSize = true;
            this.label_fin.Location = new System.Drawing.Point(1136, 217);
            this.label_fin.Name = "label_fin";
            this.label_fin.Size = new System.Drawing.Size(121, 13);
            this.label_fin.TabIndex = 40;
            this.label_fin.Text = "date de fin des données";
            // 
            // label_deb
            // 
            this.label_deb.AutoSize = true;
            this.label_deb.Location = new System.Drawing.Point(844, 217);
            this.label_deb.Name = "label_deb";
            this.label_deb.Size = new System.Drawing.Size(137, 13);
            this.label_deb.TabIndex = 39;
            this.label_deb.Text = "date de début des données";
            // 
            // check_fulldata
            // 
            this.check_fulldata.AutoSize = true;
            this.check_fulldata.Checked = true;
            this.check_fulldata.CheckState = System.Windows.Forms.CheckState.Checked;
            this.check_fulldata.Location = new System.Drawing.Point(722, 216);
            this.check_fulldata.Name = "check_fulldata";
            this.check_fulldata.Size = new System.Drawing.Size(115, 17);
            this.check_fulldata.TabIndex = 37;
            this.check_fulldata.Text = "toutes les données";
            this.check_fulldata.UseVisualStyleBackColor = true;
            this.check_fulldata.CheckedChanged += new System.EventHandler(this.check_fulldata_CheckedChanged);
            // 
            // text_Njours
            // 
            this.text_Njours.Location = new System.Drawing.Point(931, 179);
            this.text_Njours.Name = "text_Njours";
            this.text_Njours.Size = new System.Drawing.Size(62, 20);
            this.text_Njours.TabIndex = 36;
            this.text_Njours.Text = "1";
            this.text_Njours.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.text_Njours.TextChanged += new System.EventHandler(this.text_Njours_TextChanged);
            // 
            // labelNjours
            // 
            this.labelNjours.AutoSize = true;
            this.labelNjours.Location = new System.Drawing.Point(825, 182);
            this.labelNjours.Name = "labelNjours";
            this.labelNjours.Size = new System.Drawing.Size(69, 13);
            this.labelNjours.TabIndex = 35;
            this.labelNjours.Text = "nb jours/bars";
            // 
            // option_jours
            // 
            this.option_jours.AutoSize = true;
            this.option_jours.Location = new System.Drawing.Point(720, 180);
            this.option_jours.Name = "option_jours";
            this.option_jours.Size = new System.Drawing.Size(47, 17);
            this.option_jours.TabIndex = 34;
            this.option_jours.Text = "jours";
            this.option_jours.UseVisualStyleBackColor = true;
            this.option_jours.CheckedChanged += new System.EventHandler(this.option_jours_CheckedChanged);
            // 
            // text_Nsecondes
            // 
            this.text_Nsecondes.Location = new System.Drawing.Point(931, 99);
            this.text_Nsecondes.Name = "text_Nsecondes";
            this.text_Nsecondes.Size = new System.Drawing.Size(63, 20);
            this.text_Nsecondes.TabIndex = 33;
            this.text_Nsecondes.Text = "1";
            this.text_Nsecondes.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.text_Nsecondes.TextChanged += new System.EventHandler(this.text_Nsecondes_TextChanged);
            // 
            // labelNsecondes
            // 
            this.labelNsecondes.AutoSize = true;
            this.labelNsecondes.Location = new System.Drawing.Point(825, 101);
            this.labelNsecondes.Name = "labelNsecondes";
            this.labelNsecondes.Size = new System.Drawing.Size(93, 13);
            this.labelNsecondes.TabIndex = 32;
            this.labelNsecondes.Text = "nb secondes/bars";
            // 
            // option_secondes
            // 
            this.option_secondes.AutoSize = true;
            this.option_secondes.Location = new System.Drawing.Point(720, 99);
            this.option_secondes.Name = "option_secondes";
            this.option_secondes.Size = new System.Drawing.Size(71, 17);
            this.option_secondes.TabIndex = 31;
            this.option_secondes.Text = "secondes";
            this.option_secondes.UseVisualStyleBackColor = true;
            this.option_secondes.CheckedChanged += new System.EventHandler(this.option_secondes_CheckedChanged);
            // 
            // text_Nminutes
            // 
            this.text_Nminutes.Location = new System.Drawing.Point(931, 126);
            this.text_Nminutes.Name = "text_Nminutes";
            this.text_Nminutes.Size = new System.Drawing.Size(63, 20);
            this.text_Nminutes.TabIndex = 30;
            this.text_Nminutes.Text = "5";
            this.text_Nminutes.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.text_Nminutes.TextChanged += new System.EventHandler(this.text_Nminutes_TextChanged);
            // 
            // labelNminutes
            // 
            this.labelNminutes.AutoSize = true;
            this.labelNminutes.Location = new System.Drawing.Point(825, 129);
            this.labelNminutes.Name = "labelNminutes";
            this.labelNminutes.Size = new System.Drawing.Size(83, 13);
            this.labelNminutes.TabIndex = 29;
            this.labelNminutes.Text = "nb minutes/bars";
            // 
            // option_minutes
            // 
            this.option_minutes.AutoSize = true;
            this.option_minutes.Checked = true;
            this.option_minutes.Location = new System.Drawing.Point(720, 127);
            this.option_minutes.Name = "option_minutes";
            this.option_minutes.Size = new System.Drawing.Size(61, 17);
            this.option_minutes.TabIndex = 28;
            this.option_minutes.TabStop = true;
            this.option_minutes.Text = "minutes";
            this.option_minutes.UseVisualStyleBackColor = true;
            this.option_minutes.CheckedChanged += new System.EventHandler(this.option_minutes_CheckedChanged);
            // 
            // labelNticks
            // 
            this.labelNticks.AutoSize = true;
            this.labelNticks.Location = new System.Drawing.Point(826, 74);
            this.labelNticks.Name = "labelNticks";
            this.labelNticks.Size = new System.Drawing.Size(69, 13);
            this.labelNticks.TabIndex = 27;
            this.labelNticks.Text = "nb ticks/bars";
            // 
            // text_Nticks
            // 
            this.text_Nticks.Location = new System.Drawing.Point(931, 70);
            this.text_Nticks.Name = "text_Nticks";
            this.text_Nticks.Size = new System.Drawing.Size(63, 20);
            this.text_Nticks.TabIndex = 26;
            this.text_Nticks.Text = "1";
            this.text_Nticks.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.text_Nticks.TextChanged += new System.EventHandler(this.text_Nticks_TextChanged);
            // 
            // option_ticks
            // 
            this.option_ticks.AutoSize = true;
            this.option_ticks.Location = new System.Drawing.Point(720, 72);
            this.option_ticks.Name = "option_ticks";
            this.option_ticks.Size = new System.Drawing.Size(47, 17);
            this.option_ticks.TabIndex = 25;
            this.option_ticks.Text = "ticks";
            this.option_ticks.UseVisualStyleBackColor = true;
            this.option_ticks.CheckedChanged += new System.EventHandler(this.option_ticks_CheckedChanged);
            // 
            // buttonOptionstrace
            // 
            this.buttonOptionstrace.Location = new System.Drawing.Point(1189, 120);
            this.buttonOptionstrace.Name = "buttonOptionstrace";
            this.buttonOptionstrace.Size = new System.Drawing.Size(88, 30);
            this.buttonOptionstrace.TabIndex = 24;
            this.buttonOptionstrace.Text = "Tracé";
            this.buttonOptionstrace.UseVisualStyleBackColor = true;
            this.buttonOptionstrace.Click += new System.EventHandler(this.buttonOptionstrace_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(1022, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 13);
            this.label1.TabIndex = 50;
            this.label1.Text = "infos";
            // 
            // chart1
            // 
            this.chart1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.chart1.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.TopBottom;
            this.chart1.BackSecondaryColor = System.Drawing.Color.White;
            this.chart1.BorderlineColor = System.Drawing.Color.FromArgb(26, 59, 105);
            this.chart1.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            this.chart1.BorderlineWidth = 2;
            this.chart1.BorderSkin.SkinStyle = System.Windows.Forms.DataVisualization.Charting.BorderSkinStyle.Emboss;
            chartArea1.Area3DStyle.Inclination = 15;
            chartArea1.Area3DStyle.IsClustered = true;
            chartArea1.Area3DStyle.IsRightAngleAxes = false;
            chartArea1.Area3DStyle.Perspective = 10;
            chartArea1.Area3DStyle.Rotation = 10;
            chartArea1.Area3DStyle.WallWidth = 0;
            chartArea1.AxisX.IsStartedFromZero = false;
            chartArea1.AxisX.LabelAutoFitStyle = System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.IncreaseFont
                | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.DecreaseFont
                | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.WordWrap;
            chartArea1.AxisX.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            chartArea1.AxisX.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisX.ScrollBar.LineColor = System.Drawing.Color.Black;
            chartArea1.AxisX.ScrollBar.Size = 10D;
            chartArea1.AxisY.IsStartedFromZero = false;
            chartArea1.AxisY.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            chartArea1.AxisY.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisY.ScrollBar.LineColor = System.Drawing.Color.Black;
            chartArea1.AxisY.ScrollBar.Size = 10D;
            chartArea1.AxisY2.IsStartedFromZero = false;
            chartArea1.BackColor = System.Drawing.Color.Gainsboro;
            chartArea1.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.TopBottom;
            chartArea1.BackSecondaryColor = System.Drawing.Color.White;
            chartArea1.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea1.CursorX.IsUserEnabled = true;
            chartArea1.CursorX.IsUserSelectionEnabled = true;
            chartArea1.CursorY.IsUserEnabled = true;
            chartArea1.CursorY.IsUserSelectionEnabled = true;
            chartArea1.Name = "Default";
            chartArea1.ShadowColor = System.Drawing.Color.Transparent;
            this.chart1.ChartAreas.Add(chartArea1);
            legend1.BackColor = System.Drawing.Color.Transparent;
            legend1.Enabled = false;
            legend1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            legend1.IsTextAutoFit = false;
            legend1.Name = "Default";
            this.chart1.Legends.Add(legend1);
            this.chart1.Location = new System.Drawing.Point(2, 3);
            this.chart1.Name = "chart1";
            series1.BorderColor = System.Drawing.Color.FromArgb(180, 26, 59, 105);
            series1.ChartArea = "Default";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Candlestick;
            series1.Legend = "Default";
            series1.Name = "Series1";
            series1.ShadowColor = System.Drawing.Color.Black;
            series1.YValuesPerPoint = 4;
            this.chart1.Series.Add(series1);
            this.chart1.Size = new System.Drawing.Size(686, 578);
            this.chart1.TabIndex = 51;
            title1.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold);
            title1.ForeColor = System.Drawing.Color.FromArgb(26, 59, 105);
            title1.Name = "Title1";
            title1.ShadowColor = System.Drawing.Color.FromArgb(32, 0, 0, 0);
            title1.ShadowOffset = 3;
            title1.Text = "Paire";
            this.chart1.Titles.Add(title1);
            this.chart1.GetToolTipText += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ToolTipEventArgs>(this.chart1_GetToolTipText);
            this.chart1.AxisViewChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ViewEventArgs>(this.chart1_AxisViewChanged);
            // 
            // backgroundWorker4
            // 
            this.backgroundWorker4.WorkerReportsProgress = true;
            this.backgroundWorker4.WorkerSupportsCancellation = true;
            this.backgroundWorker4.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker4_DoWork);
            this.backgroundWorker4.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker4_ProgressChanged);
            this.backgroundWorker4.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker4_RunWorkerCompleted);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(1301, 120);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 30);
            this.btnCancel.TabIndex = 52;
            this.btnCancel.Text = "Annuler";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Visible = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(1016, 165);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(373, 34);
            this.progressBar1.TabIndex = 53;
            this.progressBar1.Visible = false;
            // 
            // option_heures
            // 
            this.option_heures.AutoSize = true;
            this.option_heures.Location = new System.Drawing.Point(720, 154);
            this.option_heures.Name = "option_heures";
            this.option_heures.Size = new System.Drawing.Size(57, 17);
            this.option_heures.TabIndex = 54;
            this.option_heures.TabStop = true;
            this.option_heures.Text = "heures";
            this.option_heures.UseVisualStyleBackColor = true;
            this.option_heures.CheckedChanged += new System.EventHandler(this.option_heures_CheckedChanged);
            // 
            // labelNheures
            // 
            this.labelNheures.AutoSize = true;
            this.labelNheures.Location = new System.Drawing.Point(825, 156);
            this.labelNheures.Name = "labelNheures";
            this.labelNheures.Size = new System.Drawing.Size(79, 13);
            this.labelNheures.TabIndex = 55;
            this.labelNheures.Text = "nb heures/bars";
            // 
            // text_Nheures
            // 
            this.text_Nheures.Location = new System.Drawing.Point(931, 153);
            this.text_Nheures.Name = "text_Nheures";
            this.text_Nheures.Size = new System.Drawing.Size(60, 20);
            this.text_Nheures.TabIndex = 56;
            this.text_Nheures.Text = "1";
            this.text_Nheures.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.text_Nheures.TextChanged += new System.EventHandler(this.text_Nheures_TextChanged);
            // 
            // checkBoxNbBars
            // 
            this.checkBoxNbBars.AutoSize = true;
            this.checkBoxNbBars.Location = new System.Drawing.Point(1109, 282);
            this.checkBoxNbBars.Name = "checkBoxNbBars";
            this.checkBoxNbBars.Size = new System.Drawing.Size(143, 17);
            this.checkBoxNbBars.TabIndex = 60;
            this.checkBoxNbBars.Text = "Choix du nombre de bars";
            this.checkBoxNbBars.UseVisualStyleBackColor = true;
            this.checkBoxNbBars.CheckedChanged += new System.EventHandler(this.checkBoxNbBars_CheckedChanged);
            // 
            // textBoxNbBars
            // 
            this.textBoxNbBars.Location = new System.Drawing.Point(1258, 279);
            this.textBoxNbBars.Name = "textBoxNbBars";
            this.textBoxNbBars.Size = new System.Drawing.Size(55, 20);
            this.textBoxNbBars.TabIndex = 59;
            this.textBoxNbBars.Text = "1";
            this.textBoxNbBars.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxNbBars.TextChanged += new System.EventHandler(this.textBoxNbBars_TextChanged);
            // 
            // dateTimePickerFin
            // 
            this.dateTimePickerFin.CustomFormat = "dd/MM/yyy HH:mm:ss";
            this.dateTimePickerFin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerFin.Location = new System.Drawing.Point(1262, 249);
            this.dateTimePickerFin.Name = "dateTimePickerFin";
            this.dateTimePickerFin.Size = new System.Drawing.Size(148, 20);
            this.dateTimePickerFin.TabIndex = 58;
            this.dateTimePickerFin.ValueChanged += new System.EventHandler(this.dateTimePickerFin_ValueChanged);
            // 
            // dateTimePickerDeb
            // 
            this.dateTimePickerDeb.CustomFormat = "dd/MM/yyy HH:mm:ss";
            this.dateTimePickerDeb.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerDeb.Location = new System.Drawing.Point(984, 250);
            this.dateTimePickerDeb.Name = "dateTimePickerDeb";
            this.dateTimePickerDeb.Size = new System.Drawing.Size(148, 20);
            this.dateTimePickerDeb.TabIndex = 57;
            this.dateTimePickerDeb.ValueChanged += new System.EventHandler(this.dateTimePickerDeb_ValueChanged);
            // 
            // checkBoxFastLine
            // 
            this.checkBoxFastLine.AutoSize = true;
            this.checkBoxFastLine.Enabled = false;
            this.checkBoxFastLine.Location = new System.Drawing.Point(1085, 128);
            this.checkBoxFastLine.Name = "checkBoxFastLine";
            this.checkBoxFastLine.Size = new System.Drawing.Size(66, 17);
            this.checkBoxFastLine.TabIndex = 61;
            this.checkBoxFastLine.Text = "FastLine";
            this.checkBoxFastLine.UseVisualStyleBackColor = true;
            this.checkBoxFastLine.CheckedChanged += new System.EventHandler(this.checkBoxFastLine_CheckedChanged);
            // 
            // Form7
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1418, 593);
            this.Controls.Add(this.checkBoxFastLine);
            this.Controls.Add(this.checkBoxNbBars);
            this.Controls.Add(this.textBoxNbBars);
            this.Controls.Add(this.dateTimePickerFin);
            this.Controls.Add(this.dateTimePickerDeb);
            this.Controls.Add(this.text_Nheures);
            this.Controls.Add(this.labelNheures);
            this.Controls.Add(this.option_heures);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.chart1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.btnClose);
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
            this.Name = "Form7";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form7";
            this.Load += new System.EventHandler(this.Form7_Load);
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.TextBox text_fin;
        private System.Windows.Forms.TextBox text_deb;
        private System.Windows.Forms.Label label_fin_trace;
        private System.Windows.Forms.Label label_deb_trace;
        private System.Windows.Forms.Label label_fin;
        private System.Windows.Forms.Label label_deb;
        private System.Windows.Forms.CheckBox check_fulldata;
        private System.Windows.Forms.TextBox text_Njours;
        private System.Windows.Forms.Label labelNjours;
        private System.Windows.Forms.RadioButton option_jours;
        private System.Windows.Forms.TextBox text_Nsecondes;
        private System.Windows.Forms.Label labelNsecondes;
        private System.Windows.Forms.RadioButton option_secondes;
        private System.Windows.Forms.TextBox text_Nminutes;
        private System.Windows.Forms.Label labelNminutes;
        private System.Windows.Forms.RadioButton option_minutes;
        private System.Windows.Forms.Label labelNticks;
        private System.Windows.Forms.TextBox text_Nticks;
        private System.Windows.Forms.RadioButton option_ticks;
        private System.Windows.Forms.Button buttonOptionstrace;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.ComponentModel.BackgroundWorker backgroundWorker4;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.RadioButton option_heures;
        private System.Windows.Forms.Label labelNheures;
        private System.Windows.Forms.TextBox text_Nheures;
        private System.Windows.Forms.CheckBox checkBoxNbBars;
        private System.Windows.Forms.TextBox textBoxNbBars;
        private System.Windows.Forms.DateTimePicker dateTimePickerFin;
        private System.Windows.Forms.DateTimePicker dateTimePickerDeb;
        private System.Windows.Forms.CheckBox checkBoxFastLine;
    }
}
