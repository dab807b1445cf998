/*
 * A dialog that asks for a user name and password for the action name shown in its label. Save
 * closes the dialog only when both fields are non-blank after trimming. Cancel writes "Cancel"
 * into a hidden label before closing, so the caller can tell the two exits apart through
 * CancelClick once the form has closed. EnteredPassword and UpdatedUserName return the trimmed
 * field text.
 */
using System;
using System.Windows.Forms;

namespace PELTANIX.VUE.DeploymentManager.Windows.Main
{
	public class frmCapturePasswords : Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public frmCapturePasswords()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Fills in the user name and displays SettingName as the action.
		/// </summary>
		public frmCapturePasswords(string UserName, string SettingName, string ComingScreen)
		{
			InitializeComponent();
			txtUserName.Text = UserName;
			lblActionName.Text = SettingName;
		}

		/// <summary>
		/// To get the Entered Password
		/// </summary>
		public string EnteredPassword
		{
			get
			{
				// Leading and trailing spaces are dropped, so " pw " is returned as "pw".
				return txtPassword.Text.Trim();
			}
		}

		public string UpdatedUserName
		{
			get
			{
				return txtUserName.Text.Trim();
			}
		}

        public string CancelClick
        {
            get
            {
                // After Cancel this returns "Cancel"; otherwise it returns the label's designer
                // text "lbl_hdn".
                return lbl_Hidden.Text.Trim();
            }
        }

		private void btnSubmit_Click(object sender, EventArgs e)
		{
			// Input made only of whitespace counts as empty, and the form stays open.
			if (txtUserName.Text.Trim().Equals("") || txtPassword.Text.Trim().Equals(""))
			{
				System.Windows.Forms.MessageBox.Show("User ID/Name & Password is required.", "Required");
			}
			else
			{
				this.Close();
			}
		}

		private void chkShowPassword_CheckedChanged(object sender, EventArgs e)
		{
			// '\0' shows the characters as typed; '*' masks them again.
			txtPassword.PasswordChar = chkShowPassword.Checked ? '\0' : '*';
		}

		private void btn_Clear_Click(object sender, EventArgs e)
		{
			txtUserName.Text = string.Empty;
			txtPassword.Text = string.Empty;
		}

		private void btn_Cancel_Click(object sender, EventArgs e)
		{
            // Set before closing so the value is still there when the caller reads CancelClick.
            lbl_Hidden.Text = "Cancel";
			this.Close();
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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.chkShowPassword = new System.Windows.Forms.CheckBox();
            this.lblDetails = new System.Windows.Forms.Label();
            this.lblActionName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.btn_Clear = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.lbl_Hidden = new System.Windows.Forms.Label();
            base.SuspendLayout();
            this.txtPassword.Location = new System.Drawing.Point(147, 76);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(155, 20);
            this.txtPassword.TabIndex = 1;
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(43, 79);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(66, 13);
            this.lblPassword.TabIndex = 1;
            this.lblPassword.Text = "Password * :";
            this.btnSubmit.Location = new System.Drawing.Point(236, 150);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(75, 23);
            this.btnSubmit.TabIndex = 2;
            this.btnSubmit.Text = "Save";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            this.chkShowPassword.AutoSize = true;
            this.chkShowPassword.Location = new System.Drawing.Point(73, 109);
            this.chkShowPassword.Name = "chkShowPassword";
            this.chkShowPassword.Size = new System.Drawing.Size(102, 17);
            this.chkShowPassword.TabIndex = 5;
            this.chkShowPassword.Text = "Show Password";
            this.chkShowPassword.UseVisualStyleBackColor = true;
            this.chkShowPassword.Visible = false;
            this.chkShowPassword.CheckedChanged += new System.EventHandler(this.chkShowPassword_CheckedChanged);
            this.lblDetails.AutoSize = true;
            this.lblDetails.Location = new System.Drawing.Point(43, 48);
            this.lblDetails.Name = "lblDetails";
            this.lblDetails.Size = new System.Drawing.Size(102, 13);
            this.lblDetails.TabIndex = 3;
            this.lblDetails.Text = "User ID (or) Name *:";
            this.lblActionName.AutoSize = true;
            this.lblActionName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblActionName.Location = new System.Drawing.Point(114, 20);
            this.lblActionName.Name = "lblActionName";
            this.lblActionName.Size = new System.Drawing.Size(88, 13);
            this.lblActionName.TabIndex = 7;
            this.lblActionName.Text = "lblActionName";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(43, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Action Name: ";
            this.txtUserName.Location = new System.Drawing.Point(147, 45);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(155, 20);
            this.txtUserName.TabIndex = 0;
            this.btn_Clear.Location = new System.Drawing.Point(55, 150);
            this.btn_Clear.Name = "btn_Clear";
            this.btn_Clear.Size = new System.Drawing.Size(75, 23);
            this.btn_Clear.TabIndex = 4;
            this.btn_Clear.Text = "Clear";
            this.btn_Clear.UseVisualStyleBackColor = true;
            this.btn_Clear.Click += new System.EventHandler(this.btn_Clear_Click);
            this.btn_Cancel.Location = new System.Drawing.Point(145, 150);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 3;
            this.btn_Cancel.Text = "Cacel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            this.lbl_Hidden.AutoSize = true;
            this.lbl_Hidden.Location = new System.Drawing.Point(12, 135);
            this.lbl_Hidden.Name = "lbl_Hidden";
            this.lbl_Hidden.Size = new System.Drawing.Size(41, 13);
            this.lbl_Hidden.TabIndex = 0;
            this.lbl_Hidden.Text = "lbl_hdn";
            this.lbl_Hidden.Visible = false;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(354, 199);
            this.ControlBox = false;
            base.Controls.Add(this.lbl_Hidden);
            base.Controls.Add(this.btn_Cancel);
            base.Controls.Add(this.btn_Clear);
            base.Controls.Add(this.txtUserName);
            base.Controls.Add(this.lblActionName);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.chkShowPassword);
            base.Controls.Add(this.lblDetails);
            base.Controls.Add(this.btnSubmit);
            base.Controls.Add(this.lblPassword);
            base.Controls.Add(this.txtPassword);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            base.Name = "frmCapturePasswords";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Capture Password";
            base.ResumeLayout(false);
            base.PerformLayout();
		}

        private TextBox txtPassword;
        private Label lblPassword;
        private Button btnSubmit;
        private CheckBox chkShowPassword;
        private Label lblDetails;
        private Label lblActionName;
        private Label label2;
        private TextBox txtUserName;
        private Button btn_Clear;
        private Button btn_Cancel;
        private Label lbl_Hidden;
        #endregion
    }
}
