namespace PELTANIX.VUE.DeploymentManager.Windows.Main
{
    partial class frmProjectSelection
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
            this.lbl_ProjectSelection = new System.Windows.Forms.Label();
            this.dgvReleaseDetails = new System.Windows.Forms.DataGridView();
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnNext = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReleaseDetails)).BeginInit();
            base.SuspendLayout();
            this.lbl_ProjectSelection.AutoSize = true;
            this.lbl_ProjectSelection.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_ProjectSelection.Location = new System.Drawing.Point(13, 13);
            this.lbl_ProjectSelection.Name = "lbl_ProjectSelection";
            this.lbl_ProjectSelection.Text = "Select the release to deploy :";
            this.dgvReleaseDetails.AllowUserToAddRows = false;
            this.dgvReleaseDetails.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvReleaseDetails.Location = new System.Drawing.Point(16, 55);
            this.dgvReleaseDetails.MultiSelect = false;
            this.dgvReleaseDetails.Name = "dgvReleaseDetails";
            this.dgvReleaseDetails.ReadOnly = true;
            this.dgvReleaseDetails.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvReleaseDetails.Size = new System.Drawing.Size(676, 240);
            this.dgvReleaseDetails.TabIndex = 0;
            this.lblMessage.AutoSize = true;
            this.lblMessage.ForeColor = System.Drawing.Color.Red;
            this.lblMessage.Location = new System.Drawing.Point(16, 310);
            this.lblMessage.Name = "lblMessage";
            this.btnNext.Location = new System.Drawing.Point(617, 305);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.TabIndex = 1;
            this.btnNext.Text = "Next";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(708, 340);
            base.Controls.Add(this.lbl_ProjectSelection);
            base.Controls.Add(this.dgvReleaseDetails);
            base.Controls.Add(this.lblMessage);
            base.Controls.Add(this.btnNext);
            base.Name = "frmProjectSelection";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Deployment Manager - Project Selection";
            this.Load += new System.EventHandler(this.frmProjectSelection_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmProjectSelection_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.dgvReleaseDetails)).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private System.Windows.Forms.Label lbl_ProjectSelection;
        private System.Windows.Forms.DataGridView dgvReleaseDetails;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Button btnNext;

        #endregion
    }
}
