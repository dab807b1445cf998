namespace PELTANIX.VUE.DeploymentManager.Windows.Main
{
    partial class frmSupportRules
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl_SupportRules = new System.Windows.Forms.Label();
            this.dgvSettings = new System.Windows.Forms.DataGridView();
            this.dgvSupportRules = new System.Windows.Forms.DataGridView();
            this.btnNext = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSupportRules)).BeginInit();
            base.SuspendLayout();
            this.lbl_SupportRules.AutoSize = true;
            this.lbl_SupportRules.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_SupportRules.Location = new System.Drawing.Point(13, 13);
            this.lbl_SupportRules.Name = "lbl_SupportRules";
            this.lbl_SupportRules.Text = "Support Rules :";
            this.dgvSettings.AllowUserToAddRows = false;
            this.dgvSettings.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvSettings.Location = new System.Drawing.Point(16, 55);
            this.dgvSettings.Name = "dgvSettings";
            this.dgvSettings.ReadOnly = true;
            this.dgvSettings.Size = new System.Drawing.Size(676, 120);
            this.dgvSettings.TabIndex = 0;
            this.dgvSupportRules.AllowUserToAddRows = false;
            this.dgvSupportRules.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSupportRules.Location = new System.Drawing.Point(16, 185);
            this.dgvSupportRules.Name = "dgvSupportRules";
            this.dgvSupportRules.ReadOnly = true;
            this.dgvSupportRules.Size = new System.Drawing.Size(676, 110);
            this.dgvSupportRules.TabIndex = 1;
            this.btnNext.Enabled = false;
            this.btnNext.Location = new System.Drawing.Point(617, 305);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.TabIndex = 2;
            this.btnNext.Text = "Next";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(708, 340);
            base.Controls.Add(this.lbl_SupportRules);
            base.Controls.Add(this.dgvSettings);
            base.Controls.Add(this.dgvSupportRules);
            base.Controls.Add(this.btnNext);
            base.Name = "frmSupportRules";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Deployment Manager - Support Rules";
            this.Load += new System.EventHandler(this.frmSupportRules_Load);
            this.Shown += new System.EventHandler(this.frmSupportRules_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSupportRules_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSupportRules)).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private System.Windows.Forms.Label lbl_SupportRules;
        private System.Windows.Forms.DataGridView dgvSettings;
        private System.Windows.Forms.DataGridView dgvSupportRules;
        private System.Windows.Forms.Button btnNext;

        #endregion
    }
}
