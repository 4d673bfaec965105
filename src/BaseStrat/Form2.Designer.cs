namespace BaseStrat
{
    partial class Form2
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
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.btnTousTrades = new System.Windows.Forms.Button();
            this.colNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTypeEnt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDtEnt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEntR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTypeExt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDtExt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colExtR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProfit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNum,
            this.colTypeEnt,
            this.colDtEnt,
            this.colEntR,
            this.colTypeExt,
            this.colDtExt,
            this.colExtR,
            this.colProfit});
            this.dataGridView1.Location = new System.Drawing.Point(5, 40);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new System.Drawing.Size(710, 455);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            // 
            // colNum
            // 
            this.colNum.HeaderText = "n°";
            this.colNum.Name = "colNum";
            this.colNum.Width = 40;
            // 
            // colTypeEnt
            // 
            this.colTypeEnt.HeaderText = "typeEnt";
            this.colTypeEnt.Name = "colTypeEnt";
            this.colTypeEnt.Width = 60;
            // 
            // colDtEnt
            // 
            this.colDtEnt.HeaderText = "dtent";
            this.colDtEnt.Name = "colDtEnt";
            this.colDtEnt.Width = 150;
            // 
            // colEntR
            // 
            this.colEntR.HeaderText = "entR";
            this.colEntR.Name = "colEntR";
            this.colEntR.Width = 80;
            // 
            // colTypeExt
            // 
            this.colTypeExt.HeaderText = "typeExt";
            this.colTypeExt.Name = "colTypeExt";
            this.colTypeExt.Width = 60;
            // 
            // colDtExt
            // 
            this.colDtExt.HeaderText = "dtext";
            this.colDtExt.Name = "colDtExt";
            this.colDtExt.Width = 150;
            // 
            // colExtR
            // 
            this.colExtR.HeaderText = "extR";
            this.colExtR.Name = "colExtR";
            this.colExtR.Width = 80;
            // 
            // colProfit
            // 
            this.colProfit.HeaderText = "profit";
            this.colProfit.Name = "colProfit";
            this.colProfit.Width = 80;
            // 
            // btnTousTrades
            // 
            this.btnTousTrades.Location = new System.Drawing.Point(5, 5);
            this.btnTousTrades.Name = "btnTousTrades";
            this.btnTousTrades.Size = new System.Drawing.Size(160, 28);
            this.btnTousTrades.TabIndex = 1;
            this.btnTousTrades.Text = "Tracer tous les trades";
            this.btnTousTrades.UseVisualStyleBackColor = true;
            this.btnTousTrades.Click += new System.EventHandler(this.btnTousTrades_Click);
            // 
            // Form2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(720, 500);
            this.Controls.Add(this.btnTousTrades);
            this.Controls.Add(this.dataGridView1);
            this.Name = "Form2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Trades";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button btnTousTrades;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTypeEnt;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDtEnt;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEntR;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTypeExt;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDtExt;
        private System.Windows.Forms.DataGridViewTextBoxColumn colExtR;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProfit;
    }
}
