namespace PELTANIX.VUE.DeploymentManager.Windows.Main
{
    partial class frmPreChecks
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
            this.lbl_PreChecks = new System.Windows.Forms.Label();
            this.dgvPrecheckSettings = new System.Windows.Forms.DataGridView();
            this.dgvPreChecks = new System.Windows.Forms.DataGridView();
            this.btnNext = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPrecheckSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPreChecks)).BeginInit();
            base.SuspendLayout();
            this.lbl_PreChecks.AutoSize = true;
            this.lbl_PreChecks.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_PreChecks.Location = new System.Drawing.Point(13, 13);
            this.lbl_PreChecks.Name = "lbl_PreChecks";
            this.lbl_PreChecks.Text = "Prechecks :";
            this.dgvPrecheckSettings.AllowUserToAddRows = false;
            this.dgvPrecheckSettings.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvPrecheckSettings.Location = new System.Drawing.Point(16, 55);
            this.dgvPrecheckSettings.Name = "dgvPrecheckSettings";
            this.dgvPrecheckSettings.ReadOnly = true;
            this.dgvPrecheckSettings.Size = new System.Drawing.Size(676, 120);
            this.dgvPrecheckSettings.TabIndex = 0;
            this.dgvPreChecks.AllowUserToAddRows = false;
            this.dgvPreChecks.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPreChecks.Location = new System.Drawing.Point(16, 185);
            this.dgvPreChecks.Name = "dgvPreChecks";
            this.dgvPreChecks.ReadOnly = true;
            this.dgvPreChecks.Size = new System.Drawing.Size(676, 110);
            this.dgvPreChecks.TabIndex = 1;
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
            base.Controls.Add(this.lbl_PreChecks);
            base.Controls.Add(this.dgvPrecheckSettings);
            base.Controls.Add(this.dgvPreChecks);
            base.Controls.Add(this.btnNext);
            base.Name = "frmPreChecks";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Deployment Manager - Prechecks";
            this.Load += new System.EventHandler(this.frmPreChecks_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmPreChecks_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPrecheckSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPreChecks)).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private System.Windows.Forms.Label lbl_PreChecks;
        private System.Windows.Forms.DataGridView dgvPrecheckSettings;
        private System.Windows.Forms.DataGridView dgvPreChecks;
        private System.Windows.Forms.Button btnNext;

        #endregion
    }
}
