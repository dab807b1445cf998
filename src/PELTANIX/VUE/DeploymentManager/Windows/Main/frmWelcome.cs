using System;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace PELTANIX.VUE.DeploymentManager.Windows.Main
{
    public partial class frmWelcome : Form
    {
        public static string strSystemName = string.Empty;
        public static string strIPAddress = string.Empty;

        public frmWelcome()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets this server's name and IP address from Dns and shows them with the restore notice, if any.
        /// </summary>
        public void GetSystemNameAndIP()
        {
            strSystemName = Dns.GetHostName();
            strIPAddress = Dns.GetHostByName(strSystemName).AddressList[0].ToString();
            string strRollbackedStatus = AccessDBHelper.GetReleaseRollbackedStatus(strSystemName);
            lblSystemNameValue.Text = strSystemName;
            lblIPAddressValue.Text = strIPAddress;
            lblRollbackedStatus.Text = strRollbackedStatus;
            if (Program.IsSilentDeployment && strRollbackedStatus != string.Empty)
                Program.WriteSilentDeploymentLog(strRollbackedStatus, false);
        }

        /// <summary>
        /// "ActionLog": creates today's action log folder and returns the action log folder.
        /// "SendEmail": sends the message when the flag is "1" and returns "Success" or "Failed";
        /// a failure to send is written to today's action log and gives "Failed".
        /// </summary>
        public static string ActionLogAndSendEmail(string action, string flag, string message)
        {
            string strActionLog = Environment.CurrentDirectory + @"\ActionLog";
            string strTodaysActionLog = strActionLog + @"\" + String.Format("{0:MMddyyyy}", DateTime.Now);
            if (action.Equals("ActionLog"))
            {
                Directory.CreateDirectory(strTodaysActionLog);
                return strActionLog;
            }
            if (action.Equals("SendEmail") && flag.Equals("1"))
            {
                try
                {
                    return ProxyHelper.GetEmailComponentServiceProxy().SendEmail("Deployment Manager - " + strSystemName, message) ? "Success" : "Failed";
                }
                catch (Exception ex)
                {
                    Program.DBSystemSettingDeploymentLog("Email SMTP Server Exception: " + ex.Message, strTodaysActionLog + @"\ActionLog.log");
                    return "Failed";
                }
            }
            return string.Empty;
        }

        private void frmWelcome_Load(object sender, EventArgs e)
        {
            GetSystemNameAndIP();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            this.Hide();
            new frmProjectSelection().Show();
        }
    }
}
