namespace PELTANIX.VUE.DeploymentManager.Windows.Main
{
    partial class frmProcessDeployment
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
            this.lbl_ProcessDeployment = new System.Windows.Forms.Label();
            this.lblReleaseValue = new System.Windows.Forms.Label();
            this.dgvDeploySettings = new System.Windows.Forms.DataGridView();
            this.lblStatusValue = new System.Windows.Forms.Label();
            this.lblActionLogValue = new System.Windows.Forms.Label();
            this.btnFinish = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeploySettings)).BeginInit();
            base.SuspendLayout();
            this.lbl_ProcessDeployment.AutoSize = true;
            this.lbl_ProcessDeployment.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_ProcessDeployment.Location = new System.Drawing.Point(13, 13);
            this.lbl_ProcessDeployment.Name = "lbl_ProcessDeployment";
            this.lbl_ProcessDeployment.Text = "Process Deployment :";
            this.lblReleaseValue.AutoSize = true;
            this.lblReleaseValue.Location = new System.Drawing.Point(16, 45);
            this.lblReleaseValue.Name = "lblReleaseValue";
            this.dgvDeploySettings.AllowUserToAddRows = false;
            this.dgvDeploySettings.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvDeploySettings.Location = new System.Drawing.Point(16, 65);
            this.dgvDeploySettings.Name = "dgvDeploySettings";
            this.dgvDeploySettings.ReadOnly = true;
            this.dgvDeploySettings.Size = new System.Drawing.Size(676, 190);
            this.dgvDeploySettings.TabIndex = 0;
            this.lblStatusValue.AutoSize = true;
            this.lblStatusValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblStatusValue.Location = new System.Drawing.Point(16, 265);
            this.lblStatusValue.Name = "lblStatusValue";
            this.lblActionLogValue.AutoSize = true;
            this.lblActionLogValue.Location = new System.Drawing.Point(16, 285);
            this.lblActionLogValue.Name = "lblActionLogValue";
            this.btnFinish.Enabled = false;
            this.btnFinish.Location = new System.Drawing.Point(617, 305);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(75, 23);
            this.btnFinish.TabIndex = 1;
            this.btnFinish.Text = "Finish";
            this.btnFinish.UseVisualStyleBackColor = true;
            this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(708, 340);
            base.Controls.Add(this.lbl_ProcessDeployment);
            base.Controls.Add(this.lblReleaseValue);
            base.Controls.Add(this.dgvDeploySettings);
            base.Controls.Add(this.lblStatusValue);
            base.Controls.Add(this.lblActionLogValue);
            base.Controls.Add(this.btnFinish);
            base.Name = "frmProcessDeployment";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Deployment Manager - Process Deployment";
            this.Shown += new System.EventHandler(this.frmProcessDeployment_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmProcessDeployment_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeploySettings)).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private System.Windows.Forms.Label lbl_ProcessDeployment;
        private System.Windows.Forms.Label lblReleaseValue;
        private System.Windows.Forms.DataGridView dgvDeploySettings;
        private System.Windows.Forms.Label lblStatusValue;
        private System.Windows.Forms.Label lblActionLogValue;
        private System.Windows.Forms.Button btnFinish;

        #endregion
    }
}
