namespace PELTANIX.VUE.DeploymentManager.Windows.Main
{
    partial class frmWelcome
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
            this.lbl_Welcome = new System.Windows.Forms.Label();
            this.lblSystemName = new System.Windows.Forms.Label();
            this.lblSystemNameValue = new System.Windows.Forms.Label();
            this.lblIPAddress = new System.Windows.Forms.Label();
            this.lblIPAddressValue = new System.Windows.Forms.Label();
            this.lblRollbackedStatus = new System.Windows.Forms.Label();
            this.btnNext = new System.Windows.Forms.Button();
            base.SuspendLayout();
            this.lbl_Welcome.AutoSize = true;
            this.lbl_Welcome.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_Welcome.Location = new System.Drawing.Point(13, 13);
            this.lbl_Welcome.Name = "lbl_Welcome";
            this.lbl_Welcome.Text = "Welcome to the Deployment Manager";
            this.lblSystemName.AutoSize = true;
            this.lblSystemName.Location = new System.Drawing.Point(16, 60);
            this.lblSystemName.Name = "lblSystemName";
            this.lblSystemName.Text = "System Name :";
            this.lblSystemNameValue.AutoSize = true;
            this.lblSystemNameValue.Location = new System.Drawing.Point(120, 60);
            this.lblSystemNameValue.Name = "lblSystemNameValue";
            this.lblIPAddress.AutoSize = true;
            this.lblIPAddress.Location = new System.Drawing.Point(16, 85);
            this.lblIPAddress.Name = "lblIPAddress";
            this.lblIPAddress.Text = "IP Address :";
            this.lblIPAddressValue.AutoSize = true;
            this.lblIPAddressValue.Location = new System.Drawing.Point(120, 85);
            this.lblIPAddressValue.Name = "lblIPAddressValue";
            this.lblRollbackedStatus.ForeColor = System.Drawing.Color.Red;
            this.lblRollbackedStatus.Location = new System.Drawing.Point(16, 115);
            this.lblRollbackedStatus.Name = "lblRollbackedStatus";
            this.lblRollbackedStatus.Size = new System.Drawing.Size(476, 110);
            this.btnNext.Location = new System.Drawing.Point(417, 240);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.TabIndex = 0;
            this.btnNext.Text = "Next";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(508, 278);
            base.Controls.Add(this.lbl_Welcome);
            base.Controls.Add(this.lblSystemName);
            base.Controls.Add(this.lblSystemNameValue);
            base.Controls.Add(this.lblIPAddress);
            base.Controls.Add(this.lblIPAddressValue);
            base.Controls.Add(this.lblRollbackedStatus);
            base.Controls.Add(this.btnNext);
            base.Name = "frmWelcome";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Deployment Manager - Welcome";
            this.Load += new System.EventHandler(this.frmWelcome_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private System.Windows.Forms.Label lbl_Welcome;
        private System.Windows.Forms.Label lblSystemName;
        private System.Windows.Forms.Label lblSystemNameValue;
        private System.Windows.Forms.Label lblIPAddress;
        private System.Windows.Forms.Label lblIPAddressValue;
        private System.Windows.Forms.Label lblRollbackedStatus;
        private System.Windows.Forms.Button btnNext;

        #endregion
    }
}
