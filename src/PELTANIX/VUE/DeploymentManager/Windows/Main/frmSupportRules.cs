/*
 * Decides whether a release can be deployed on this server. The Load handler fetches the server's
 * system settings from the deployment manager service into dtSupportRuleSettings and its grid. The
 * Shown handler then adds a Passed or Failed row for each rule: release files present, both
 * PowerShell scripts present, and a password for each setting that has a user name and a folder in
 * the release. Load must run first, because the rule check reads dtSupportRuleSettings. Next is
 * enabled only when no rule failed, and a silent run with a failure logs it and ends the process.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace PELTANIX.VUE.DeploymentManager.Windows.Main
{
    public partial class frmSupportRules : Form
    {
        /// <summary>
        /// Static, so every instance in the process shares it. Passwords entered in the dialog are
        /// added here and found again by GetCredentialPassword. Columns are untyped, so values are
        /// strings.
        /// </summary>
        public static DataTable dtCredentials = NewTable("UserName", "Password");
        /// <summary>
        /// Set by SupportRulesShownMethod, for example "SQL:True,RDL:False,WinService:False", where
        /// each value is bool.ToString of a folder check; btnNext_Click only looks for "True".
        /// </summary>
        public string strSQLOrRDLOrWinServiceFilesExistsinRelease = string.Empty;
        /// <summary>
        /// Stays null until the Load handler fills it; SupportRulesShownMethod dereferences it, and
        /// frmProcessDeployment receives it.
        /// </summary>
        private DataTable dtSupportRuleSettings = null;
        /// <summary>
        /// Rows are only ever added, so each call of SupportRulesShownMethod appends another full
        /// set of rules.
        /// </summary>
        private readonly DataTable dtSupportRules = NewTable("Rule", "Status");

        public frmSupportRules()
        {
            InitializeComponent();
        }

        public static DataTable NewTable(params string[] columnNames)
        {
            DataTable table = new DataTable();
            foreach (string columnName in columnNames)
                table.Columns.Add(columnName);
            return table;
        }

        /// <summary>
        /// Adds a rule with Passed or Failed to the table; a silent run logs it.
        /// </summary>
        public static void AddRuleStatus(DataTable dtRules, string strRule, bool isPassed)
        {
            // The exact text "Failed" is what SupportRulesShownMethod's Select filter counts, so
            // these strings must match it.
            dtRules.Rows.Add(strRule, isPassed ? "Passed" : "Failed");
            if (Program.IsSilentDeployment)
                Program.WriteSilentDeploymentLog(strRule + " : " + (isPassed ? "Passed" : "Failed"), false);
        }

        /// <summary>
        /// The password kept for the user, or an empty string.
        /// </summary>
        public static string GetCredentialPassword(string strUserName)
        {
            // The first row whose user name matches exactly (case-sensitive) wins, so a later
            // duplicate is never returned. A stored empty password reads the same as no entry.
            foreach (DataRow row in dtCredentials.Rows)
                if (row["UserName"].ToString().Equals(strUserName))
                    return row["Password"].ToString();
            return string.Empty;
        }

        public void GetSupportRuleSystemSettings(string strHostName, string strIPAddress)
        {
            // Only the first table of the returned DataSet is used; its rows must carry UserName
            // and SettingName columns for the rule check.
            dtSupportRuleSettings = ProxyHelper.GetDeploymentManagerServiceProxy().GetSystemSettings(strHostName, strIPAddress).Tables[0];
            dgvSettings.DataSource = dtSupportRuleSettings;
        }

        /// <summary>
        /// Checks the support rules of the selected release; a failed rule ends a silent run and keeps Next off.
        /// </summary>
        public void SupportRulesShownMethod()
        {
            string strReleaseFolder = frmProjectSelection.strReleaseFolder;
            // Directory.Exists is checked first so GetFiles isn't called on a missing folder.
            // Files in subfolders count, so only an empty tree fails.
            AddRuleStatus(dtSupportRules, "Release files downloaded", Directory.Exists(strReleaseFolder) && Directory.GetFiles(strReleaseFolder, "*", SearchOption.AllDirectories).Length > 0);
            AddRuleStatus(dtSupportRules, "PowerShell deployment scripts exist", File.Exists(Environment.CurrentDirectory + @"\PowerShellScript\DeploymentMain.ps1")
                && File.Exists(Environment.CurrentDirectory + @"\PowerShellScript\PELTANIX-Deploy-Application.ps1"));
            // A row with no user name, or whose SettingName has no folder under the release, is
            // skipped and adds no rule; e.g. SettingName "SQL" is checked only if <release>\SQL
            // exists.
            foreach (DataRow row in dtSupportRuleSettings.Rows)
            {
                string strUserName = row["UserName"].ToString();
                if (strUserName == string.Empty || !Directory.Exists(strReleaseFolder + @"\" + row["SettingName"]))
                    continue;
                // The lookup order is cached credentials, then the silent-run passwords, then the
                // dialog; a silent run never prompts.
                string strPassword = GetCredentialPassword(strUserName);
                if (strPassword == string.Empty && Program.IsSilentDeployment)
                    strPassword = Program.PasswordForUserName(strUserName);
                else if (strPassword == string.Empty)
                {
                    frmCapturePasswords frmCapturePasswords = new frmCapturePasswords(strUserName, row["SettingName"].ToString(), "SupportRules");
                    frmCapturePasswords.ShowDialog(this);
                    // On Cancel nothing is cached and the rule fails. Otherwise the pair is cached
                    // under the dialog's UpdatedUserName, so later rows for that name skip the
                    // prompt.
                    if (frmCapturePasswords.CancelClick != "Cancel")
                    {
                        dtCredentials.Rows.Add(frmCapturePasswords.UpdatedUserName, frmCapturePasswords.EnteredPassword);
                        strPassword = frmCapturePasswords.EnteredPassword;
                    }
                }
                // Any non-empty password passes; it is not tested against anything here.
                AddRuleStatus(dtSupportRules, "Password for user " + strUserName + " (" + row["SettingName"] + ")", strPassword != string.Empty);
            }
            // Computed from folder existence alone, whatever the rules' results.
            strSQLOrRDLOrWinServiceFilesExistsinRelease = "SQL:" + Directory.Exists(strReleaseFolder + @"\SQL") + ",RDL:" + Directory.Exists(strReleaseFolder + @"\RDL")
                + ",WinService:" + Directory.Exists(strReleaseFolder + @"\WinService");
            dgvSupportRules.DataSource = dtSupportRules;
            btnNext.Enabled = dtSupportRules.Select("Status = 'Failed'").Length == 0;
            if (Program.IsSilentDeployment && !btnNext.Enabled)
            {
                Program.WriteSilentDeploymentLog("Support rules failed, the release is not deployed.", true);
                // The process ends here with exit code 0; Next is never reached.
                Environment.Exit(0);
            }
        }

        private void frmSupportRules_Load(object sender, EventArgs e)
        {
            // Uses the name and address frmWelcome stored statically when it loaded.
            GetSupportRuleSystemSettings(frmWelcome.strSystemName, frmWelcome.strIPAddress);
        }

        private void frmSupportRules_Shown(object sender, EventArgs e)
        {
            SupportRulesShownMethod();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // Hiding rather than closing keeps FormClosed, which exits the application, from
            // firing.
            this.Hide();
            // True when any of the SQL, RDL or WinService folders exists; then the pre-checks form
            // runs before deployment.
            if (strSQLOrRDLOrWinServiceFilesExistsinRelease.Contains("True"))
                new frmPreChecks(strSQLOrRDLOrWinServiceFilesExistsinRelease).Show();
            else
                new frmProcessDeployment(dtSupportRuleSettings).Show();
        }

        private void frmSupportRules_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing this form ends the whole application, including forms hidden earlier.
            Application.Exit();
        }
    }
}
