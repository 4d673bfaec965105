namespace BaseStrat
{
    partial class SaveInfo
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
            this.textInfo = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnInfoOK = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // textInfo
            // 
            this.textInfo.Location = new System.Drawing.Point(75, 122);
            this.textInfo.Multiline = true;
            this.textInfo.Name = "textInfo";
            this.textInfo.Size = new System.Drawing.Size(403, 173);
            this.textInfo.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(127, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(271, 91);
            this.label1.TabIndex = 1;
            this.label1.Text = "Seront sauvegardés les éventuels :\r\n* params en cours\r\n* nom de la strat en cours\r" +
    "\n* fichiers data en cours\r\n\r\nVous pouvez ajouter une info supplémentaire (optionn" +
    "el)\r\nLaisser le champ sinon.";
            // 
            // btnInfoOK
            // 
            this.btnInfoOK.Location = new System.Drawing.Point(491, 191);
            this.btnInfoOK.Name = "btnInfoOK";
            this.btnInfoOK.Size = new System.Drawing.Size(70, 34);
            this.btnInfoOK.TabIndex = 2;
            this.btnInfoOK.Text = "OK";
            this.btnInfoOK.UseVisualStyleBackColor = true;
            this.btnInfoOK.Click += new System.EventHandler(this.btnInfoOK_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 181);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(24, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "info";
            // 
            // SaveInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(573, 333);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnInfoOK);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textInfo);
            this.Name = "SaveInfo";
            this.Text = "Info";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textInfo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnInfoOK;
        private System.Windows.Forms.Label label2;
    }
}
