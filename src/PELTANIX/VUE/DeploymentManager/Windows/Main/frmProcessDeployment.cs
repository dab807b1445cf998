/*
 * Deploys the selected release once the window is shown. The Shown handler first builds a DataSet
 * holding the release row and its applicable settings, then runs each setting's deployment script
 * in order and reports the outcome. BindFirstProjectReleaseDetails must run before
 * BindProjectReleaseAndDeploymentSettings, because the latter reads the ProjectRelease and
 * DeploySettings tables by name. Both depend on the statics frmProjectSelection.drSelectedRelease
 * and strReleaseFolder, which were set on the selection window. Every message goes through
 * WriteLog.
 */
using PELTANIX.VUE.DeploymentManager.Entities;
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace PELTANIX.VUE.DeploymentManager.Windows.Main
{
    public partial class frmProcessDeployment : Form
    {
        /// <summary>
        /// Null until BindFirstProjectReleaseDetails builds it with the ProjectRelease and
        /// DeploySettings tables.
        /// </summary>
        public DataSet dsProjectReleaseAndDeploySettings = null;
        /// <summary>
        /// May be null, in which case the settings are fetched again from the service.
        /// </summary>
        private readonly DataTable dtSystemSettings;
        /// <summary>
        /// Set at the start of the deployment run. Every WriteLog call writes to this path.
        /// </summary>
        private string strActionLogFile = string.Empty;

        public frmProcessDeployment(DataTable dtSystemSettings)
        {
            InitializeComponent();
            this.dtSystemSettings = dtSystemSettings;
        }

        /// <summary>
        /// Keeps the selected release as table ProjectRelease and, as table DeploySettings, the system
        /// settings of the types the release holds.
        /// </summary>
        public void BindFirstProjectReleaseDetails()
        {
            DataTable dtSettings = dtSystemSettings ?? ProxyHelper.GetDeploymentManagerServiceProxy().GetSystemSettings(frmWelcome.strSystemName, frmWelcome.strIPAddress).Tables[0];
            // Clone copies only the schema. ImportRow then adds a copy of the selected row, so the
            // table has exactly one row.
            DataTable dtProjectRelease = frmProjectSelection.drSelectedRelease.Table.Clone();
            dtProjectRelease.TableName = "ProjectRelease";
            dtProjectRelease.ImportRow(frmProjectSelection.drSelectedRelease);
            DataTable dtDeploySettings = dtSettings.Clone();
            dtDeploySettings.TableName = "DeploySettings";
            // Extra column, filled with Passed or Failed as each setting's script runs.
            dtDeploySettings.Columns.Add("Status");
            // Keeps only the settings whose name matches a subfolder of the downloaded release.
            // For example, Releases\42\SQL keeps the SQL setting. Row order here is the deployment
            // order.
            foreach (DataRow row in dtSettings.Rows)
                if (Directory.Exists(frmProjectSelection.strReleaseFolder + @"\" + row["SettingName"]))
                    dtDeploySettings.ImportRow(row);
            dsProjectReleaseAndDeploySettings = new DataSet();
            dsProjectReleaseAndDeploySettings.Tables.Add(dtProjectRelease);
            dsProjectReleaseAndDeploySettings.Tables.Add(dtDeploySettings);
            lblReleaseValue.Text = dtProjectRelease.Rows[0]["ProjectName"] + " - " + dtProjectRelease.Rows[0]["ReleaseName"];
            dgvDeploySettings.DataSource = dtDeploySettings;
        }

        /// <summary>
        /// Runs the deployment script for each setting, stopping at the first failure, then sends the
        /// status, records a rollback and mails the result with the action log.
        /// </summary>
        public void BindProjectReleaseAndDeploymentSettings(DataSet dsProjectReleaseAndDeploySettings)
        {
            DataRow drRelease = dsProjectReleaseAndDeploySettings.Tables["ProjectRelease"].Rows[0];
            // Release "R1" with ID 42 logs to <ActionLog folder>\<today as MMddyyyy>\R1_42.log.
            strActionLogFile = frmWelcome.ActionLogAndSendEmail("ActionLog", "0", "") + @"\" + String.Format("{0:MMddyyyy}", DateTime.Now) + @"\" + drRelease["ReleaseName"] + "_" + drRelease["ReleaseID"] + ".log";
            lblActionLogValue.Text = strActionLogFile;
            Program.DBSystemSettingDeploymentLog("*******************************", strActionLogFile);
            WriteLog("Deployment of release " + drRelease["ReleaseName"] + " of project " + drRelease["ProjectName"] + " to " + drRelease["EnvironmentName"] + " started");
            Program.CreateAndDeleteTempFolderForPSfiles(true);
            // This Decrypt is paired with the Encrypt call in btnFinish_Click.
            Program.EncryptionAndDecryption("Decrypt");
            // If every script exits with 0, or there are no settings at all, the status stays
            // "Applied".
            string strStatus = "Applied";
            string strIsRequiredToRestoreDatabase = "False";
            string strDatabaseNamesToRestore = string.Empty;
            foreach (DataRow row in dsProjectReleaseAndDeploySettings.Tables["DeploySettings"].Rows)
            {
                Program.DBSystemSettingDeploymentLog("Database System Settings : " + row["SettingName"] + ", DestinationPath: " + row["DestinationPath"]
                    + ", DatabaseName: " + row["DatabaseName"] + ", UserName: " + row["UserName"], strActionLogFile);
                // The restore flag is set before the SQL script runs. So a rollback asks for a
                // database restore whenever the run reached the SQL row, but not when an earlier
                // setting failed first.
                if (row["SettingName"].ToString() == "SQL")
                {
                    strIsRequiredToRestoreDatabase = "True";
                    strDatabaseNamesToRestore = row["DatabaseName"].ToString();
                }
                int iExitCode = RunDeploymentScript(row);
                row["Status"] = iExitCode == 0 ? "Passed" : "Failed";
                WriteLog(row["SettingName"] + " deployment " + row["Status"]);
                // The whole run is synchronous inside the Shown handler, so this lets the grid and
                // labels repaint between settings.
                Application.DoEvents();
                // The run stops at the first nonzero exit code. Later rows keep an empty Status.
                if (iExitCode != 0)
                {
                    strStatus = "Not Applied";
                    break;
                }
            }
            // The status is sent to the service on both success and failure.
            string strUpdateResult = ProxyHelper.GetDeploymentManagerServiceProxy().UpdateReleaseStatus(new ReleaseStatus
            {
                ServerID = Convert.ToInt32(drRelease["ServerID"]),
                EnvironmentID = Convert.ToInt32(drRelease["EnvironmentID"]),
                ReleaseID = Convert.ToInt32(drRelease["ReleaseID"]),
                Status = strStatus,
                ActionLogFilePath = strActionLogFile
            });
            WriteLog("Release status " + strStatus + " sent to the Deployment Manager Service: " + strUpdateResult);
            // A rollback record is saved only when a script failed.
            if (strStatus == "Not Applied")
                WriteLog("Rollback status saved: " + AccessDBHelper.SaveRollbackedStatus(Convert.ToInt32(drRelease["ServerID"]), Convert.ToInt32(drRelease["EnvironmentID"]),
                    Convert.ToInt32(drRelease["ReleaseID"]), drRelease["ServerName"].ToString(), drRelease["EnvironmentName"].ToString(), drRelease["ReleaseName"].ToString(),
                    drRelease["ProjectName"].ToString(), strStatus, strActionLogFile, strIsRequiredToRestoreDatabase, strDatabaseNamesToRestore));
            Program.DBSystemSettingDeploymentLog("Deployment Process Completed : ", strActionLogFile);
            // The mail body is "Release <name> : <status>" followed by the full text of the action
            // log file.
            string strSendEmail = frmWelcome.ActionLogAndSendEmail("SendEmail", Program.flagForEmailSending, "Release " + drRelease["ReleaseName"] + " : "
                + strStatus + Environment.NewLine + File.ReadAllText(strActionLogFile));
            WriteLog("Release " + drRelease["ReleaseName"] + " : " + strStatus + ". Email: " + strSendEmail + ". Action log: " + strActionLogFile);
            lblStatusValue.Text = strStatus;
            // Finish becomes usable only after the run has completed.
            btnFinish.Enabled = true;
        }

        private void WriteLog(string strMessage)
        {
            Program.DBSystemSettingDeploymentLog(strMessage, strActionLogFile);
            // Silent runs also copy each message to the silent deployment log.
            if (Program.IsSilentDeployment)
                Program.WriteSilentDeploymentLog(strMessage, false);
        }

        /// <summary>
        /// Runs DeploymentMain.ps1 from the TempPowerShellScript folder under the current directory
        /// for one setting. The source is the setting's folder in the release, and the password for
        /// the row's UserName is passed through EncryptString. The result is the script's exit
        /// code, and 0 means passed.
        /// </summary>
        private int RunDeploymentScript(DataRow row)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo("powershell", "-NoProfile -ExecutionPolicy Bypass -File \"" + Environment.CurrentDirectory
                + "\\TempPowerShellScript\\DeploymentMain.ps1\" -FileType \"" + row["SettingName"] + "\" -SourcePath \"" + frmProjectSelection.strReleaseFolder + "\\" + row["SettingName"]
                + "\" -DestinationPath \"" + row["DestinationPath"] + "\" -DatabaseName \"" + row["DatabaseName"] + "\" -UserName \"" + row["UserName"]
                + "\" -Password \"" + Program.EncryptString(frmSupportRules.GetCredentialPassword(row["UserName"].ToString())) + "\"");
            // Redirecting output requires UseShellExecute to be false.
            startInfo.UseShellExecute = false;
            startInfo.CreateNoWindow = true;
            startInfo.RedirectStandardOutput = true;
            startInfo.RedirectStandardError = true;
            using (Process process = Process.Start(startInfo))
            {
                // stderr is read asynchronously while stdout is read line by line, so neither pipe
                // can fill up and stall the script.
                Task<string> error = process.StandardError.ReadToEndAsync();
                string strLine;
                while ((strLine = process.StandardOutput.ReadLine()) != null)
                    WriteLog(strLine);
                // ExitCode can only be read after the process has exited.
                process.WaitForExit();
                if (error.Result.Trim() != string.Empty)
                    WriteLog(error.Result.Trim());
                return process.ExitCode;
            }
        }

        /// <summary>
        /// Shown rather than Load, so the window is visible before the blocking deployment starts.
        /// </summary>
        private void frmProcessDeployment_Shown(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            BindFirstProjectReleaseDetails();
            BindProjectReleaseAndDeploymentSettings(dsProjectReleaseAndDeploySettings);
            Cursor.Current = Cursors.Default;
        }

        private void btnFinish_Click(object sender, EventArgs e)
        {
            // Finish re-encrypts and then exits. Closing the window instead goes straight to
            // Application.Exit.
            Program.EncryptionAndDecryption("Encrypt");
            Application.Exit();
        }

        private void frmProcessDeployment_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }
    }
}
