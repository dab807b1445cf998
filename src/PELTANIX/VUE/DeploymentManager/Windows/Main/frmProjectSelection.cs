/*
 * Lists the releases assigned to this machine. On Next, it downloads the chosen release's files
 * into a fresh local folder and then opens the support-rules window. The chosen row and the folder
 * path are kept in public statics that later windows read, for example frmProcessDeployment's
 * folder check. A silent run skips the grid choice and takes the first release.
 */
using PELTANIX.VUE.DeploymentManager.Service.Contracts;
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace PELTANIX.VUE.DeploymentManager.Windows.Main
{
    public partial class frmProjectSelection : Form
    {
        public static DataRow drSelectedRelease = null;
        public static string strReleaseFolder = string.Empty;
        private DataTable dtReleaseDetails = null;

        public frmProjectSelection()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets the releases assigned to this server; ends a silent run when there is none.
        /// </summary>
        public void LoadReleaseDetails(bool isBindToGrid)
        {
            // The lookup uses the host name and IP address kept by frmWelcome.
            dtReleaseDetails = ProxyHelper.GetDeploymentManagerServiceProxy().GetReleaseDetails(frmWelcome.strSystemName, frmWelcome.strIPAddress).Tables[0];
            // With no releases, an interactive run shows the message and an empty grid, while a
            // silent run logs the message and exits with code 0.
            if (dtReleaseDetails.Rows.Count == 0)
            {
                lblMessage.Text = "No release is assigned to this server.";
                if (Program.IsSilentDeployment)
                {
                    Program.WriteSilentDeploymentLog(lblMessage.Text, true);
                    Environment.Exit(0);
                }
            }
            // Callers pass false to load the releases without binding them to the grid.
            if (isBindToGrid)
                dgvReleaseDetails.DataSource = dtReleaseDetails;
        }

        /// <summary>
        /// Keeps the selected release (silent: the first one) and downloads its files into Releases\ReleaseID.
        /// </summary>
        public void ProjectNextButtonMethod()
        {
            // A silent run relies on LoadReleaseDetails having found at least one row. An
            // interactive run gets a DataRowView because the grid is bound to a DataTable.
            drSelectedRelease = Program.IsSilentDeployment ? dtReleaseDetails.Rows[0] : ((DataRowView)dgvReleaseDetails.CurrentRow.DataBoundItem).Row;
            int ReleaseID = Convert.ToInt32(drSelectedRelease["ReleaseID"]);
            // Release ID 42 gives <current directory>\Releases\42.
            strReleaseFolder = Environment.CurrentDirectory + @"\Releases\" + ReleaseID;
            DirectoryInfo releaseFolder = new DirectoryInfo(strReleaseFolder);
            // Any earlier download is removed so that stale files do not stay in the release
            // folder.
            if (releaseFolder.Exists)
                DeleteRecursiveFoldersHaveReadOnly(releaseFolder);
            IFileTransferService fileTransferService = ProxyHelper.GetFileTransferServiceProxy();
            foreach (string strFileName in fileTransferService.GetReleaseFileNames(ReleaseID))
            {
                // Names use '/' separators. "SQL/a.sql" becomes Releases\42\SQL\a.sql, and that
                // first folder is the setting name matched later.
                string strFilePath = strReleaseFolder + @"\" + strFileName.Replace('/', '\\');
                // Creates any missing nested folders for the file.
                Directory.CreateDirectory(Path.GetDirectoryName(strFilePath));
                File.WriteAllBytes(strFilePath, fileTransferService.DownloadReleaseFile(ReleaseID, strFileName));
                if (Program.IsSilentDeployment)
                    Program.WriteSilentDeploymentLog("Downloaded " + strFileName + " of release " + drSelectedRelease["ReleaseName"], false);
            }
        }

        /// <summary>
        /// Clears the read-only flag on the directory, its files and, recursively, every
        /// subdirectory.
        /// </summary>
        public static void RemoveReadOnlyRecursively(DirectoryInfo directory)
        {
            directory.Attributes &= ~FileAttributes.ReadOnly;
            foreach (FileInfo file in directory.GetFiles())
                file.Attributes &= ~FileAttributes.ReadOnly;
            foreach (DirectoryInfo subDirectory in directory.GetDirectories())
                RemoveReadOnlyRecursively(subDirectory);
        }

        public static void DeleteRecursiveFoldersHaveReadOnly(DirectoryInfo directory)
        {
            // The flags must be cleared first, because a recursive Delete fails on read-only
            // files.
            RemoveReadOnlyRecursively(directory);
            directory.Delete(true);
        }

        private void frmProjectSelection_Load(object sender, EventArgs e)
        {
            LoadReleaseDetails(true);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // Guards the case of an empty grid.
            if (dgvReleaseDetails.CurrentRow == null)
            {
                MessageBox.Show("Please select a release.", "Required");
                return;
            }
            ProjectNextButtonMethod();
            // Hide rather than Close, so FormClosed does not exit the application.
            this.Hide();
            new frmSupportRules().Show();
        }

        private void frmProjectSelection_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }
    }
}
