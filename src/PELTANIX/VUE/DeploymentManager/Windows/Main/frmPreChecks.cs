/*
 * Shows the system settings for the file types the release flag string marks as present, checks
 * that each of those types has the paths it needs, and then moves on to the deployment window.
 * Load runs GetPrecheckSettings, which fills lstKeptSettingNames and dvPrecheckSettings. The Next
 * click runs CallMethodForProcessDeployment, which reads both, so it depends on Load having run
 * first. On success, the whole unfiltered settings table goes to frmProcessDeployment.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace PELTANIX.VUE.DeploymentManager.Windows.Main
{
    public partial class frmPreChecks : Form
    {
        private readonly string strSQLOrRDLOrWinServiceFilesExistsinRelease;
        private DataTable dtPrecheckSettings = null;
        private DataView dvPrecheckSettings = null;
        /// <summary>
        /// Names of the types marked True. This list is rebuilt by each GetPrecheckSettings call,
        /// and each name yields one check row.
        /// </summary>
        private readonly List<string> lstKeptSettingNames = new List<string>();
        private readonly DataTable dtPreChecks = frmSupportRules.NewTable("Check", "Status");

        public frmPreChecks(string strSQLOrRDLOrWinServiceFilesExistsinRelease)
        {
            InitializeComponent();
            this.strSQLOrRDLOrWinServiceFilesExistsinRelease = strSQLOrRDLOrWinServiceFilesExistsinRelease;
        }

        /// <summary>
        /// Gets the system settings and keeps those of the types marked True, e.g. "SQL:True,RDL:False,WinService:False".
        /// </summary>
        public void GetPrecheckSettings(string strHostName, string strIPAddress, string strSQLOrRDLOrWinServiceFilesExistsinRelease)
        {
            dtPrecheckSettings = ProxyHelper.GetDeploymentManagerServiceProxy().GetSystemSettings(strHostName, strIPAddress).Tables[0];
            // Cleared first so that a repeat call does not keep names from an earlier flag string.
            lstKeptSettingNames.Clear();
            // For "SQL:True,RDL:False,WinService:True" this keeps "SQL" and "WinService". The
            // match is case-sensitive, and spaces around a comma stay part of the name.
            foreach (string strType in strSQLOrRDLOrWinServiceFilesExistsinRelease.Split(','))
                if (strType.EndsWith(":True"))
                    lstKeptSettingNames.Add(strType.Split(':')[0]);
            // The example above gives the filter "SettingName IN ('SQL','WinService')". With no
            // type marked True it becomes "SettingName IN ('')", and the view is empty.
            dvPrecheckSettings = new DataView(dtPrecheckSettings, "SettingName IN ('" + string.Join("','", lstKeptSettingNames) + "')", string.Empty, DataViewRowState.CurrentRows);
            dgvPrecheckSettings.DataSource = dvPrecheckSettings;
        }

        /// <summary>
        /// Checks that each kept type has a setting with a destination path (SQL: and a database name).
        /// A failure ends a silent run and keeps the window; else the window goes on to the deployment.
        /// </summary>
        public void CallMethodForProcessDeployment()
        {
            // Cleared so that a second Next click does not append a second set of rows.
            dtPreChecks.Rows.Clear();
            foreach (string strSettingName in lstKeptSettingNames)
            {
                // A check passes if any visible row with this name has a non-empty DestinationPath
                // and, for SQL only, a non-empty DatabaseName. A DBNull value converts to an empty
                // string, so it counts as missing.
                bool isPassed = false;
                foreach (DataRowView row in dvPrecheckSettings)
                    if (row["SettingName"].ToString() == strSettingName && row["DestinationPath"].ToString() != string.Empty
                        && (strSettingName != "SQL" || row["DatabaseName"].ToString() != string.Empty))
                        isPassed = true;
                frmSupportRules.AddRuleStatus(dtPreChecks, strSettingName + " setting has a destination path" + (strSettingName == "SQL" ? " and a database name" : string.Empty), isPassed);
            }
            dgvPreChecks.DataSource = dtPreChecks;
            // Any row whose Status is 'Failed' blocks progress. An interactive run stays on this
            // window with the grid showing which checks failed.
            if (dtPreChecks.Select("Status = 'Failed'").Length > 0)
            {
                if (Program.IsSilentDeployment)
                {
                    Program.WriteSilentDeploymentLog("Prechecks failed, the release is not deployed.", true);
                    // The process ends with exit code 0 even though the checks failed.
                    Environment.Exit(0);
                }
            }
            else if (!Program.IsSilentDeployment)
            {
                // Hide rather than Close, so FormClosed does not fire and exit the application.
                this.Hide();
                // The unfiltered table is passed on. frmProcessDeployment narrows it by which
                // folders the release holds.
                new frmProcessDeployment(dtPrecheckSettings).Show();
            }
        }

        private void frmPreChecks_Load(object sender, EventArgs e)
        {
            GetPrecheckSettings(frmWelcome.strSystemName, frmWelcome.strIPAddress, strSQLOrRDLOrWinServiceFilesExistsinRelease);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            CallMethodForProcessDeployment();
        }

        private void frmPreChecks_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing this window by the user ends the whole application.
            Application.Exit();
        }
    }
}
