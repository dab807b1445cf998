using PELTANIX.VUE.DeploymentManager.Windows;
using PELTANIX.VUE.DeploymentManager.Windows.Main;
using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DeploymentManager.Tests
{
    public class ProgramTests
    {
        /// <summary>
        /// Same MMddyyyy format that ActionLogAndSendEmail uses to name today's action log folder.
        /// </summary>
        private readonly string today = String.Format("{0:MMddyyyy}", DateTime.Now);

        public ProgramTests()
        {
            // xUnit builds a new instance for every test, so each test starts in its own
            // GUID-named copy.
            Environment.CurrentDirectory = ServerTest.Copy(Path.Combine(ServerTest.Root, "src", "PowerShellScript"));
        }

        [Fact]
        public void PasswordForUserNameTakesTheUsersPairOnly()
        {
            // Entries are split by ';' and user from password by '&'. The entry with no '&' and a
            // user not listed both give an empty string.
            Program.strPasswordsFromSilentDeployment = "sa&pw1;deploy&pw2;nopassword";

            Assert.Equal("pw2", Program.PasswordForUserName("deploy"));
            Assert.Equal(string.Empty, Program.PasswordForUserName("nopassword"));
            Assert.Equal(string.Empty, Program.PasswordForUserName("other"));
            // Expects the lookup above to have left deploy's pair in the shared
            // frmSupportRules.dtCredentials.
            Assert.Equal("pw2", frmSupportRules.GetCredentialPassword("deploy"));
        }

        [Fact]
        public void BuiltScriptsDecryptToTheSourceAndEncryptBack()
        {
            string temp = Environment.CurrentDirectory + "/TempPowerShellScript/";
            string built = ServerTest.Build + "/PowerShellScript/";
            Directory.CreateDirectory(temp);
            File.Copy(built + "DeploymentMain.ps1", temp + "DeploymentMain.ps1");
            File.Copy(built + "PELTANIX-Deploy-Application.ps1", temp + "PELTANIX-Deploy-Application.ps1");

            // Decrypting the built scripts must reproduce the plain source copied into the current
            // directory and clear the encrypted flag.
            Program.EncryptionAndDecryption("Decrypt");
            Assert.Equal(File.ReadAllText(Environment.CurrentDirectory + "/DeploymentMain.ps1"), File.ReadAllText(temp + "DeploymentMain.ps1"));
            Assert.False(Program.isPSfilesEncrypted);

            // Encrypting again must match the built file byte for byte, so encryption has to be
            // deterministic.
            Program.EncryptionAndDecryption("Encrypt");
            Assert.Equal(File.ReadAllBytes(built + "PELTANIX-Deploy-Application.ps1"), File.ReadAllBytes(temp + "PELTANIX-Deploy-Application.ps1"));
        }

        [Fact]
        public void DeploymentLogWritesSpecialLinesWithoutTimestamp()
        {
            string log = Environment.CurrentDirectory + "/Logs/Release.log";

            Program.DBSystemSettingDeploymentLog("*******************************", log);
            Program.DBSystemSettingDeploymentLog("Database System Settings : SQL", log);
            Program.DBSystemSettingDeploymentLog("NewLine", log);
            Program.DBSystemSettingDeploymentLog("  ", log);
            Program.DBSystemSettingDeploymentLog("Deployment Process Completed : ", log);
            Program.DBSystemSettingDeploymentLog("Step", log);

            string[] lines = File.ReadAllLines(log);
            // Six calls give five lines: "NewLine" and "  " together add one empty line.
            Assert.Equal(5, lines.Length);
            Assert.Equal("*******************************", lines[0]);
            Assert.Equal("Database System Settings : SQL", lines[1]);
            Assert.Equal(string.Empty, lines[2]);
            // A message ending in " : " gets the time appended without brackets; other plain
            // messages get a bracketed timestamp in front.
            Assert.Matches(@"^Deployment Process Completed : \d\d/\d\d/\d{4} \d\d:\d\d:\d\d$", lines[3]);
            Assert.Matches(@"^\[\d\d/\d\d/\d{4} \d\d:\d\d:\d\d\] - Step$", lines[4]);
        }

        [Fact]
        public void ActionLogAndSendEmailFollowTheFlag()
        {
            // "ActionLog" returns the parent folder, not today's; the flag is ignored for this
            // action.
            Assert.Equal(Environment.CurrentDirectory + @"\ActionLog", frmWelcome.ActionLogAndSendEmail("ActionLog", "0", ""));
            Assert.True(Directory.Exists(Environment.CurrentDirectory + "/ActionLog/" + today));
            // Flag "0" skips sending and gives an empty string rather than "Failed".
            Assert.Equal(string.Empty, frmWelcome.ActionLogAndSendEmail("SendEmail", "0", "body"));

            // No server listens: the failure is logged and the call does not throw.
            Assert.Equal("Failed", frmWelcome.ActionLogAndSendEmail("SendEmail", "1", "body"));
            // The exception goes to ActionLog.log in today's folder, created by the first call
            // above.
            Assert.StartsWith("Email SMTP Server Exception: ", File.ReadAllText(Environment.CurrentDirectory + "/ActionLog/" + today + "/ActionLog.log"));
        }

        [Fact]
        public void AccessDBHelperDoesNothingWithoutConnectionString()
        {
            // Without a connection string, saving returns this text, and reading returns empty,
            // which frmWelcome treats as no notice.
            Assert.Equal("No Connection String", AccessDBHelper.SaveRollbackedStatus(1, 1, 1, "vm", "QA", "R1", "P", "Not Applied", "log", "True", "SampleDB"));
            Assert.Equal(string.Empty, AccessDBHelper.GetReleaseRollbackedStatus("vm"));
        }

        [Fact]
        public void InvalidArgumentsPrintTheMessageAndEnd()
        {
            // Runs DeploymentManager.exe under mono with an unknown switch and checks its standard
            // output.
            Assert.Contains("The given parameters are not valid", ServerTest.Run(ServerTest.Build, "/X"));
        }
    }
}
