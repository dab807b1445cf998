namespace PELTANIX.VUE.DeploymentManager.Windows.Main
{
    partial class frmHelp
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
            this.lbl_Help = new System.Windows.Forms.Label();
            this.listBox_Help = new System.Windows.Forms.ListBox();
            base.SuspendLayout();
            this.lbl_Help.AutoSize = true;
            this.lbl_Help.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_Help.Location = new System.Drawing.Point(13, 13);
            this.lbl_Help.Name = "lbl_Help";
            this.lbl_Help.Size = new System.Drawing.Size(60, 24);
            this.lbl_Help.TabIndex = 0;
            this.lbl_Help.Text = "Help :";
            this.listBox_Help.FormattingEnabled = true;
            this.listBox_Help.Items.AddRange(new object[] {
    "Commands for Silent Deployment from Command prompt.",
    "",
    "1. \"/H\"  :  Help Window.",
    "",
    "2. \"/S\"  :  Silent Deployment.",
    "",
    "3. \"/S\" \"/P:<<UserName1&Pwd1;UserName2&Pwd2;.... and so on>>\"  : It will process the Silent",
    "                Deployment process by taking user name and passwords from params and compare ",
    "                to system, if any missing; system will write SilentDeploymentLog with specified ",
    "                user name and related action name.",
    "",
    "4. \"/P:<<UserName1&Pwd1;UserName2&Pwd2;.... and so on>>\"  : By default \"/P\" considered ",
    "                as Silent Deployment. It will process the Silent Deployment by taking user name ",
    "                and passwords from params and compare to system, if any missing; system will write ",
    "                SilentDeploymentLog with specified user name and related action name."});
            this.listBox_Help.Location = new System.Drawing.Point(12, 55);
            this.listBox_Help.Name = "listBox_Help";
            this.listBox_Help.Size = new System.Drawing.Size(484, 212);
            this.listBox_Help.TabIndex = 1;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(508, 278);
            base.Controls.Add(this.listBox_Help);
            base.Controls.Add(this.lbl_Help);
            base.Name = "frmHelp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Help";
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private System.Windows.Forms.Label lbl_Help;
        private System.Windows.Forms.ListBox listBox_Help;

        #endregion
    }
}
