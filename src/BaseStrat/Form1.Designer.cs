namespace BaseStrat
{
    partial class Form1
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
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
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            this.btnLoadTick = new System.Windows.Forms.Button();
            this.btnAnulTickLoad = new System.Windows.Forms.Button();
            this.btnLoadNews = new System.Windows.Forms.Button();
            this.btnTraceGraph = new System.Windows.Forms.Button();
            this.btnAnulTraceGraph = new System.Windows.Forms.Button();
            this.comboBoxStrat = new System.Windows.Forms.ComboBox();
            this.checkBGW = new System.Windows.Forms.CheckBox();
            this.checkBox_EOD = new System.Windows.Forms.CheckBox();
            this.checkBox_EOW = new System.Windows.Forms.CheckBox();
            this.checkBox_fullbalance = new System.Windows.Forms.CheckBox();
            this.checkBoxCorVal = new System.Windows.Forms.CheckBox();
            this.labelCom = new System.Windows.Forms.Label();
            this.textBoxCom = new System.Windows.Forms.TextBox();
            this.btnBackTest = new System.Windows.Forms.Button();
            this.btnAnulBT = new System.Windows.Forms.Button();
            this.btnOptimize = new System.Windows.Forms.Button();
            this.btnAnulOpti = new System.Windows.Forms.Button();
            this.btnSeeTrades = new System.Windows.Forms.Button();
            this.btnSeeEq = new System.Windows.Forms.Button();
            this.btnSauveParams = new System.Windows.Forms.Button();
            this.btnChargeParams = new System.Windows.Forms.Button();
            this.btnCloseApp = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.labelInfo = new System.Windows.Forms.Label();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker2 = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker3 = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker4 = new System.ComponentModel.BackgroundWorker();
            this.colResult1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colResult2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colResult3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colResult4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colParam = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStep = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // btnLoadTick
            // 
            this.btnLoadTick.Location = new System.Drawing.Point(900, 10);
            this.btnLoadTick.Name = "btnLoadTick";
            this.btnLoadTick.Size = new System.Drawing.Size(130, 28);
            this.btnLoadTick.TabIndex = 0;
            this.btnLoadTick.Text = "Charger ticks";
            this.btnLoadTick.Click += new System.EventHandler(this.btnLoadTick_Click);
            // 
            // btnAnulTickLoad
            // 
            this.btnAnulTickLoad.Location = new System.Drawing.Point(1040, 10);
            this.btnAnulTickLoad.Name = "btnAnulTickLoad";
            this.btnAnulTickLoad.Size = new System.Drawing.Size(90, 28);
            this.btnAnulTickLoad.TabIndex = 1;
            this.btnAnulTickLoad.Text = "Annuler";
            this.btnAnulTickLoad.Visible = false;
            this.btnAnulTickLoad.Click += new System.EventHandler(this.btnAnulTickLoad_Click);
            // 
            // btnLoadNews
            // 
            this.btnLoadNews.Location = new System.Drawing.Point(900, 44);
            this.btnLoadNews.Name = "btnLoadNews";
            this.btnLoadNews.Size = new System.Drawing.Size(130, 28);
            this.btnLoadNews.TabIndex = 2;
            this.btnLoadNews.Text = "Charger news";
            this.btnLoadNews.Click += new System.EventHandler(this.btnLoadNews_Click);
            // 
            // btnTraceGraph
            // 
            this.btnTraceGraph.Location = new System.Drawing.Point(900, 78);
            this.btnTraceGraph.Name = "btnTraceGraph";
            this.btnTraceGraph.Size = new System.Drawing.Size(130, 28);
            this.btnTraceGraph.TabIndex = 3;
            this.btnTraceGraph.Text = "Tracer";
            this.btnTraceGraph.Enabled = false;
            this.btnTraceGraph.Click += new System.EventHandler(this.btnTraceGraph_Click);
            // 
            // btnAnulTraceGraph
            // 
            this.btnAnulTraceGraph.Location = new System.Drawing.Point(1040, 78);
            this.btnAnulTraceGraph.Name = "btnAnulTraceGraph";
            this.btnAnulTraceGraph.Size = new System.Drawing.Size(90, 28);
            this.btnAnulTraceGraph.TabIndex = 4;
            this.btnAnulTraceGraph.Text = "Annuler";
            this.btnAnulTraceGraph.Visible = false;
            this.btnAnulTraceGraph.Click += new System.EventHandler(this.btnAnulTraceGraph_Click);
            // 
            // comboBoxStrat
            // 
            this.comboBoxStrat.FormattingEnabled = true;
            this.comboBoxStrat.Location = new System.Drawing.Point(900, 120);
            this.comboBoxStrat.Name = "comboBoxStrat";
            this.comboBoxStrat.Size = new System.Drawing.Size(230, 21);
            this.comboBoxStrat.TabIndex = 5;
            this.comboBoxStrat.Text = "Choisir la stratégie";
            this.comboBoxStrat.SelectedIndexChanged += new System.EventHandler(this.comboBoxStrat_SelectedIndexChanged);
            // 
            // checkBGW
            // 
            this.checkBGW.AutoSize = true;
            this.checkBGW.Location = new System.Drawing.Point(900, 150);
            this.checkBGW.Name = "checkBGW";
            this.checkBGW.Size = new System.Drawing.Size(230, 17);
            this.checkBGW.TabIndex = 6;
            this.checkBGW.Text = "Moteur interne (background worker)";
            this.checkBGW.UseVisualStyleBackColor = true;
            this.checkBGW.CheckedChanged += new System.EventHandler(this.checkBGW_CheckedChanged);
            // 
            // checkBox_EOD
            // 
            this.checkBox_EOD.AutoSize = true;
            this.checkBox_EOD.Location = new System.Drawing.Point(900, 172);
            this.checkBox_EOD.Name = "checkBox_EOD";
            this.checkBox_EOD.Size = new System.Drawing.Size(230, 17);
            this.checkBox_EOD.TabIndex = 7;
            this.checkBox_EOD.Text = "Sortie en fin de journée";
            this.checkBox_EOD.UseVisualStyleBackColor = true;
            this.checkBox_EOD.CheckedChanged += new System.EventHandler(this.checkBox_EOD_CheckedChanged);
            // 
            // checkBox_EOW
            // 
            this.checkBox_EOW.AutoSize = true;
            this.checkBox_EOW.Location = new System.Drawing.Point(900, 194);
            this.checkBox_EOW.Name = "checkBox_EOW";
            this.checkBox_EOW.Size = new System.Drawing.Size(230, 17);
            this.checkBox_EOW.TabIndex = 8;
            this.checkBox_EOW.Text = "Sortie en fin de semaine";
            this.checkBox_EOW.UseVisualStyleBackColor = true;
            this.checkBox_EOW.CheckedChanged += new System.EventHandler(this.checkBox_EOW_CheckedChanged);
            // 
            // checkBox_fullbalance
            // 
            this.checkBox_fullbalance.AutoSize = true;
            this.checkBox_fullbalance.Location = new System.Drawing.Point(900, 216);
            this.checkBox_fullbalance.Name = "checkBox_fullbalance";
            this.checkBox_fullbalance.Size = new System.Drawing.Size(230, 17);
            this.checkBox_fullbalance.TabIndex = 9;
            this.checkBox_fullbalance.Text = "Balance flottante";
            this.checkBox_fullbalance.UseVisualStyleBackColor = true;
            this.checkBox_fullbalance.CheckedChanged += new System.EventHandler(this.checkBox_fullbalance_CheckedChanged);
            // 
            // checkBoxCorVal
            // 
            this.checkBoxCorVal.AutoSize = true;
            this.checkBoxCorVal.Location = new System.Drawing.Point(900, 238);
            this.checkBoxCorVal.Name = "checkBoxCorVal";
            this.checkBoxCorVal.Size = new System.Drawing.Size(230, 17);
            this.checkBoxCorVal.TabIndex = 10;
            this.checkBoxCorVal.Text = "Paire croisée : résultats en USD";
            this.checkBoxCorVal.UseVisualStyleBackColor = true;
            this.checkBoxCorVal.CheckedChanged += new System.EventHandler(this.checkBoxCorVal_CheckedChanged);
            // 
            // labelCom
            // 
            this.labelCom.AutoSize = true;
            this.labelCom.Location = new System.Drawing.Point(900, 265);
            this.labelCom.Name = "labelCom";
            this.labelCom.Size = new System.Drawing.Size(70, 13);
            this.labelCom.TabIndex = 11;
            this.labelCom.Text = "Commission";
            // 
            // textBoxCom
            // 
            this.textBoxCom.Location = new System.Drawing.Point(980, 262);
            this.textBoxCom.Name = "textBoxCom";
            this.textBoxCom.Size = new System.Drawing.Size(60, 20);
            this.textBoxCom.TabIndex = 12;
            this.textBoxCom.Text = "7";
            this.textBoxCom.TextChanged += new System.EventHandler(this.textBoxCom_TextChanged);
            // 
            // btnBackTest
            // 
            this.btnBackTest.Location = new System.Drawing.Point(900, 292);
            this.btnBackTest.Name = "btnBackTest";
            this.btnBackTest.Size = new System.Drawing.Size(130, 28);
            this.btnBackTest.TabIndex = 13;
            this.btnBackTest.Text = "Backtest";
            this.btnBackTest.Enabled = false;
            this.btnBackTest.Click += new System.EventHandler(this.btnBackTest_Click);
            // 
            // btnAnulBT
            // 
            this.btnAnulBT.Location = new System.Drawing.Point(1040, 292);
            this.btnAnulBT.Name = "btnAnulBT";
            this.btnAnulBT.Size = new System.Drawing.Size(90, 28);
            this.btnAnulBT.TabIndex = 14;
            this.btnAnulBT.Text = "Annuler";
            this.btnAnulBT.Visible = false;
            this.btnAnulBT.Click += new System.EventHandler(this.btnAnulBT_Click);
            // 
            // btnOptimize
            // 
            this.btnOptimize.Location = new System.Drawing.Point(900, 326);
            this.btnOptimize.Name = "btnOptimize";
            this.btnOptimize.Size = new System.Drawing.Size(130, 28);
            this.btnOptimize.TabIndex = 15;
            this.btnOptimize.Text = "Optimiser";
            this.btnOptimize.Enabled = false;
            this.btnOptimize.Click += new System.EventHandler(this.btnOptimize_Click);
            // 
            // btnAnulOpti
            // 
            this.btnAnulOpti.Location = new System.Drawing.Point(1040, 326);
            this.btnAnulOpti.Name = "btnAnulOpti";
            this.btnAnulOpti.Size = new System.Drawing.Size(90, 28);
            this.btnAnulOpti.TabIndex = 16;
            this.btnAnulOpti.Text = "Annuler";
            this.btnAnulOpti.Visible = false;
            this.btnAnulOpti.Click += new System.EventHandler(this.btnAnulOpti_Click);
            // 
            // btnSeeTrades
            // 
            this.btnSeeTrades.Location = new System.Drawing.Point(900, 360);
            this.btnSeeTrades.Name = "btnSeeTrades";
            this.btnSeeTrades.Size = new System.Drawing.Size(130, 28);
            this.btnSeeTrades.TabIndex = 17;
            this.btnSeeTrades.Text = "Voir trades";
            this.btnSeeTrades.Enabled = false;
            this.btnSeeTrades.Click += new System.EventHandler(this.btnSeeTrades_Click);
            // 
            // btnSeeEq
            // 
            this.btnSeeEq.Location = new System.Drawing.Point(1040, 360);
            this.btnSeeEq.Name = "btnSeeEq";
            this.btnSeeEq.Size = new System.Drawing.Size(90, 28);
            this.btnSeeEq.TabIndex = 18;
            this.btnSeeEq.Text = "Voir equity";
            this.btnSeeEq.Enabled = false;
            this.btnSeeEq.Click += new System.EventHandler(this.btnSeeEq_Click);
            // 
            // btnSauveParams
            // 
            this.btnSauveParams.Location = new System.Drawing.Point(900, 394);
            this.btnSauveParams.Name = "btnSauveParams";
            this.btnSauveParams.Size = new System.Drawing.Size(130, 28);
            this.btnSauveParams.TabIndex = 19;
            this.btnSauveParams.Text = "Sauver params";
            this.btnSauveParams.Enabled = false;
            this.btnSauveParams.Click += new System.EventHandler(this.btnSauveParams_Click);
            // 
            // btnChargeParams
            // 
            this.btnChargeParams.Location = new System.Drawing.Point(1040, 394);
            this.btnChargeParams.Name = "btnChargeParams";
            this.btnChargeParams.Size = new System.Drawing.Size(90, 28);
            this.btnChargeParams.TabIndex = 20;
            this.btnChargeParams.Text = "Charger params";
            this.btnChargeParams.Click += new System.EventHandler(this.btnChargeParams_Click);
            // 
            // btnCloseApp
            // 
            this.btnCloseApp.Location = new System.Drawing.Point(1040, 428);
            this.btnCloseApp.Name = "btnCloseApp";
            this.btnCloseApp.Size = new System.Drawing.Size(90, 28);
            this.btnCloseApp.TabIndex = 21;
            this.btnCloseApp.Text = "Fermer";
            this.btnCloseApp.Click += new System.EventHandler(this.btnCloseApp_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(900, 462);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(230, 20);
            this.progressBar1.TabIndex = 22;
            this.progressBar1.Visible = false;
            // 
            // labelInfo
            // 
            this.labelInfo.AutoSize = false;
            this.labelInfo.Location = new System.Drawing.Point(900, 490);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(290, 270);
            this.labelInfo.TabIndex = 23;
            this.labelInfo.Text = "Ready";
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
            this.chart1.Location = new System.Drawing.Point(5, 5);
            this.chart1.Name = "chart1";
            this.chart1.Size = new System.Drawing.Size(885, 475);
            this.chart1.TabIndex = 24;
            title1.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold);
            title1.ForeColor = System.Drawing.Color.FromArgb(26, 59, 105);
            title1.Name = "Title1";
            title1.ShadowColor = System.Drawing.Color.FromArgb(32, 0, 0, 0);
            title1.ShadowOffset = 3;
            title1.Text = "";
            this.chart1.Titles.Add(title1);
            this.chart1.GetToolTipText += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ToolTipEventArgs>(this.chart1_GetToolTipText);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colResult1,
            this.colResult2,
            this.colResult3,
            this.colResult4});
            this.dataGridView1.Location = new System.Drawing.Point(540, 490);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new System.Drawing.Size(345, 300);
            this.dataGridView1.TabIndex = 25;
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            // 
            // colResult1
            // 
            this.colResult1.HeaderText = "";
            this.colResult1.Name = "Column1";
            // 
            // colResult2
            // 
            this.colResult2.HeaderText = "total";
            this.colResult2.Name = "Column2";
            // 
            // colResult3
            // 
            this.colResult3.HeaderText = "buy";
            this.colResult3.Name = "Column3";
            // 
            // colResult4
            // 
            this.colResult4.HeaderText = "sell";
            this.colResult4.Name = "Column4";
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colParam,
            this.colValue,
            this.colMin,
            this.colMax,
            this.colStep});
            this.dataGridView2.Location = new System.Drawing.Point(5, 490);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.RowHeadersVisible = false;
            this.dataGridView2.Size = new System.Drawing.Size(525, 300);
            this.dataGridView2.TabIndex = 26;
            // 
            // colParam
            // 
            this.colParam.HeaderText = "param";
            this.colParam.Name = "param";
            // 
            // colValue
            // 
            this.colValue.HeaderText = "value";
            this.colValue.Name = "value";
            // 
            // colMin
            // 
            this.colMin.HeaderText = "min";
            this.colMin.Name = "min";
            // 
            // colMax
            // 
            this.colMax.HeaderText = "max";
            this.colMax.Name = "max";
            // 
            // colStep
            // 
            this.colStep.HeaderText = "step";
            this.colStep.Name = "step";
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // backgroundWorker2
            // 
            this.backgroundWorker2.WorkerReportsProgress = true;
            this.backgroundWorker2.WorkerSupportsCancellation = true;
            this.backgroundWorker2.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker2_DoWork);
            this.backgroundWorker2.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker2_ProgressChanged);
            this.backgroundWorker2.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker2_RunWorkerCompleted);
            // 
            // backgroundWorker3
            // 
            this.backgroundWorker3.WorkerReportsProgress = true;
            this.backgroundWorker3.WorkerSupportsCancellation = true;
            this.backgroundWorker3.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker3_DoWork);
            this.backgroundWorker3.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker3_ProgressChanged);
            this.backgroundWorker3.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker3_RunWorkerCompleted);
            // 
            // backgroundWorker4
            // 
            this.backgroundWorker4.WorkerReportsProgress = true;
            this.backgroundWorker4.WorkerSupportsCancellation = true;
            this.backgroundWorker4.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker4_DoWork);
            this.backgroundWorker4.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker4_ProgressChanged);
            this.backgroundWorker4.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker4_RunWorkerCompleted);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1195, 795);
            this.Controls.Add(this.chart1);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.dataGridView2);
            this.Controls.Add(this.btnLoadTick);
            this.Controls.Add(this.btnAnulTickLoad);
            this.Controls.Add(this.btnLoadNews);
            this.Controls.Add(this.btnTraceGraph);
            this.Controls.Add(this.btnAnulTraceGraph);
            this.Controls.Add(this.comboBoxStrat);
            this.Controls.Add(this.checkBGW);
            this.Controls.Add(this.checkBox_EOD);
            this.Controls.Add(this.checkBox_EOW);
            this.Controls.Add(this.checkBox_fullbalance);
            this.Controls.Add(this.checkBoxCorVal);
            this.Controls.Add(this.labelCom);
            this.Controls.Add(this.textBoxCom);
            this.Controls.Add(this.btnBackTest);
            this.Controls.Add(this.btnAnulBT);
            this.Controls.Add(this.btnOptimize);
            this.Controls.Add(this.btnAnulOpti);
            this.Controls.Add(this.btnSeeTrades);
            this.Controls.Add(this.btnSeeEq);
            this.Controls.Add(this.btnSauveParams);
            this.Controls.Add(this.btnChargeParams);
            this.Controls.Add(this.btnCloseApp);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.labelInfo);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BaseStrat";
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button btnLoadTick;
        private System.Windows.Forms.Button btnAnulTickLoad;
        private System.Windows.Forms.Button btnLoadNews;
        private System.Windows.Forms.Button btnTraceGraph;
        private System.Windows.Forms.Button btnAnulTraceGraph;
        private System.Windows.Forms.ComboBox comboBoxStrat;
        private System.Windows.Forms.CheckBox checkBGW;
        private System.Windows.Forms.CheckBox checkBox_EOD;
        private System.Windows.Forms.CheckBox checkBox_EOW;
        private System.Windows.Forms.CheckBox checkBox_fullbalance;
        private System.Windows.Forms.CheckBox checkBoxCorVal;
        private System.Windows.Forms.Label labelCom;
        private System.Windows.Forms.TextBox textBoxCom;
        private System.Windows.Forms.Button btnBackTest;
        private System.Windows.Forms.Button btnAnulBT;
        private System.Windows.Forms.Button btnOptimize;
        private System.Windows.Forms.Button btnAnulOpti;
        private System.Windows.Forms.Button btnSeeTrades;
        private System.Windows.Forms.Button btnSeeEq;
        private System.Windows.Forms.Button btnSauveParams;
        private System.Windows.Forms.Button btnChargeParams;
        private System.Windows.Forms.Button btnCloseApp;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label labelInfo;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.ComponentModel.BackgroundWorker backgroundWorker2;
        private System.ComponentModel.BackgroundWorker backgroundWorker3;
        private System.ComponentModel.BackgroundWorker backgroundWorker4;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResult1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResult2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResult3;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResult4;
        private System.Windows.Forms.DataGridViewTextBoxColumn colParam;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMin;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMax;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStep;
    }
}
