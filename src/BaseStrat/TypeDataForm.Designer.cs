using System;
using System.Windows.Forms;

namespace BaseStrat
{
    public class TypeDataForm : Form
    {
        private System.Windows.Forms.Button btnTypedata;
        private System.Windows.Forms.GroupBox groupTypeData;
        private System.Windows.Forms.RadioButton jfd;
        private System.Windows.Forms.RadioButton truefx;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.RadioButton duka;
        private System.Windows.Forms.RadioButton fxcm;
        private System.Windows.Forms.TextBox textBox1;
        public string TypeData = "fxcm";

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        public TypeDataForm(Form1 form1)
        {
            InitializeComponent();
            btnTypedata.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void btnTypedata_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void truefx_CheckedChanged(object sender, EventArgs e)
        {
            if (truefx.Checked) TypeData = "truefx";
            if (jfd.Checked) TypeData = "jfd";
            if (duka.Checked) TypeData = "duka";
            if (fxcm.Checked) TypeData = "fxcm";
        }
       
        private void duka_CheckedChanged(object sender, EventArgs e)
        {
            if (truefx.Checked) TypeData = "truefx";
            if (jfd.Checked) TypeData = "jfd";
            if (duka.Checked) TypeData = "duka";
            if (fxcm.Checked) TypeData = "fxcm";
        }

        private void jfd_CheckedChanged(object sender, EventArgs e)
        {
            if (truefx.Checked) TypeData = "truefx";
            if (jfd.Checked) TypeData = "jfd";
            if (duka.Checked) TypeData = "duka";
            if (fxcm.Checked) TypeData = "fxcm";
        }
        private void fxcm_CheckedChanged(object sender, EventArgs e)
        {
            if (truefx.Checked) TypeData = "truefx";
            if (jfd.Checked) TypeData = "jfd";
            if (duka.Checked) TypeData = "duka";
            if (fxcm.Checked) TypeData = "fxcm";
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

      

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnTypedata = new System.Windows.Forms.Button();
            this.groupTypeData = new System.Windows.Forms.GroupBox();
            this.fxcm = new System.Windows.Forms.RadioButton();
            this.duka = new System.Windows.Forms.RadioButton();
            this.jfd = new System.Windows.Forms.RadioButton();
            this.truefx = new System.Windows.Forms.RadioButton();
            this.btnCancel = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.groupTypeData.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnTypedata
            // 
            this.btnTypedata.Location = new System.Drawing.Point(222, 47);
            this.btnTypedata.Name = "btnTypedata";
            this.btnTypedata.Size = new System.Drawing.Size(75, 23);
            this.btnTypedata.TabIndex = 1;
            this.btnTypedata.Text = "OK";
            this.btnTypedata.UseVisualStyleBackColor = true;
            this.btnTypedata.Click += new System.EventHandler(this.btnTypedata_Click);
            // 
            // groupTypeData
            // 
            this.groupTypeData.Controls.Add(this.fxcm);
            this.groupTypeData.Controls.Add(this.duka);
            this.groupTypeData.Controls.Add(this.jfd);
            this.groupTypeData.Controls.Add(this.truefx);
            this.groupTypeData.Location = new System.Drawing.Point(26, 12);
            this.groupTypeData.Name = "groupTypeData";
            this.groupTypeData.Size = new System.Drawing.Size(126, 116);
            this.groupTypeData.TabIndex = 2;
            this.groupTypeData.TabStop = false;
            this.groupTypeData.Text = "Flux";
          
            // 
            // fxcm
            // 
            this.fxcm.AutoSize = true;
            this.fxcm.Checked = true;
            this.fxcm.Location = new System.Drawing.Point(38, 16);
            this.fxcm.Name = "fxcm";
            this.fxcm.Size = new System.Drawing.Size(47, 17);
            this.fxcm.TabIndex = 4;
            this.fxcm.TabStop = true;
            this.fxcm.Text = "fxcm";
            this.fxcm.UseVisualStyleBackColor = true;
            this.fxcm.CheckedChanged += new System.EventHandler(this.fxcm_CheckedChanged);
            // 
            // duka
            // 
            this.duka.AutoSize = true;
            this.duka.BackColor = System.Drawing.SystemColors.Control;
            this.duka.Location = new System.Drawing.Point(38, 85);
            this.duka.Name = "duka";
            this.duka.Size = new System.Drawing.Size(49, 17);
            this.duka.TabIndex = 3;
            this.duka.Text = "duka";
            this.duka.UseVisualStyleBackColor = false;
            this.duka.CheckedChanged += new System.EventHandler(this.duka_CheckedChanged);
            // 
            // jfd
            // 
            this.jfd.AutoSize = true;
            this.jfd.Location = new System.Drawing.Point(38, 61);
            this.jfd.Name = "jfd";
            this.jfd.Size = new System.Drawing.Size(36, 17);
            this.jfd.TabIndex = 2;
            this.jfd.Text = "jfd";
            this.jfd.UseVisualStyleBackColor = true;
            this.jfd.CheckedChanged += new System.EventHandler(this.jfd_CheckedChanged);
            // 
            // truefx
            // 
            this.truefx.AutoSize = true;
            this.truefx.Location = new System.Drawing.Point(38, 38);
            this.truefx.Name = "truefx";
            this.truefx.Size = new System.Drawing.Size(51, 17);
            this.truefx.TabIndex = 1;
            this.truefx.Text = "truefx";
            this.truefx.UseVisualStyleBackColor = true;
            this.truefx.CheckedChanged += new System.EventHandler(this.truefx_CheckedChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(222, 82);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // textBox1
            // 
            this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.textBox1.Location = new System.Drawing.Point(6, 134);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(315, 59);
            this.textBox1.TabIndex = 5;
            this.textBox1.Text = "Résultats en USD pour les paires xxxUSD et USDxxx \r\n\r\nRésultats en devise yyy pour" +
            " les paires xxxyyy \r\n(xxx et yyy <> USD) \r\n";
            // 
            // TypeDataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(333, 199);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupTypeData);
            this.Controls.Add(this.btnTypedata);
            this.Name = "TypeDataForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Choix du flux";
            this.groupTypeData.ResumeLayout(false);
            this.groupTypeData.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion
	}
}
