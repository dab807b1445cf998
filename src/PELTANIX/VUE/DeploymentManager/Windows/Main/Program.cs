/*
 * Starts the deployment tool either as an interactive wizard, when no arguments are given, or as a
 * console-driven silent run that builds the wizard forms without showing them and calls their step
 * methods in a fixed order. The switches /S, /H or /?, and /P set public static flags, and the /P
 * text is kept for PasswordForUserName, which fills frmSupportRules.dtCredentials. Silent runs log
 * to a per-day SilentDeploymentLog.log, and writing that log's end marker re-encrypts the
 * temporary PowerShell scripts if they were left decrypted. Errors go to a monthly file under
 * ErrorLog, may trigger an email, and in silent mode end the process.
 */
using PELTANIX.VUE.DeploymentManager.Entities;
using PELTANIX.VUE.DeploymentManager.Service.Contracts;
using PELTANIX.VUE.DeploymentManager.Windows.Main.Properties;
using PELTANIX.VUE.Email.Service.Contract;
using System;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Web;
using System.Windows.Forms;

namespace PELTANIX.VUE.DeploymentManager.Windows.Main
{
    static class Program
    {
        /// <summary>
        /// Set by /S or /P. When it is true, failures in EncryptionAndDecryption and
        /// CreateAndDeleteTempFolderForPSfiles write the silent log and exit instead of rethrowing.
        /// </summary>
        public static bool IsSilentDeployment = false;
        private static bool IsHelpCalled = false;
        /// <summary>
        /// Holds the raw text after the first colon of the first /P switch, in the form
        /// user&amp;password;user&amp;password (for example u1&amp;p1;u2&amp;p2).
        /// PasswordForUserName parses it.
        /// </summary>
        public static string strPasswordsFromSilentDeployment = string.Empty;
        /// <summary>
        /// Latched to true once the end marker is written and never reset, so every later log write
        /// also checks the encryption state.
        /// </summary>
        private static bool flagforEncrypt = false;
        /// <summary>
        /// Tracks the state of the temporary scripts: the Encrypt pass sets it true, the decrypt
        /// pass sets it false, and WriteSilentDeploymentLog encrypts only while it is false.
        /// </summary>
        public static bool isPSfilesEncrypted = true;
        /// <summary>
        /// True when at least one argument matched a known switch; any other arguments alongside it
        /// are ignored.
        /// </summary>
        public static bool isValidParam = false;
        /// <summary>
        /// Passed as the second argument of ActionLogAndSendEmail on failures, and defaults to "1"
        /// when the setting is absent.
        /// </summary>
        public static string flagForEmailSending = ConfigurationSettings.AppSettings["IsRequiredToSendEmail"] != null ? Convert.ToString(ConfigurationSettings.AppSettings["IsRequiredToSendEmail"]) : "1";
        /// <summary>
        /// Key material for the script encryption. Its UTF-16 bytes serve as both key and IV, so
        /// the character count times two must be 16, 24 or 32.
        /// </summary>
        public static string password = ConfigurationSettings.AppSettings["PSFilesEncryptionKey"];
        public static string serverType = string.Empty;
        /// <summary>
        /// Passing -1 to AttachConsole attaches to the parent process's console, so Console output
        /// reaches the command prompt that launched the program.
        /// </summary>
        private const int ATTACH_PARENT_PROCESS = -1;

        /// <summary>
        /// Returns false when there is no parent console. The result is ignored, so a GUI start
        /// still proceeds.
        /// </summary>
        [DllImport("kernel32.dll")]
        static extern bool AttachConsole(int dwProcessId);

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {

            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                AttachConsole(ATTACH_PARENT_PROCESS);
            // Registered before any form runs so that UI-thread exceptions reach
            // Application_ThreadException, which logs them, removes the temp script folder and
            // exits.
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
         
            if (args.Length != 0)
            {
                for (int i = 0; i < args.Length; i++)
                {
                    if (args[i].ToUpper().Equals("/S"))
                    {
                        IsSilentDeployment = true;
                        isValidParam = true;
                    }
                    else if ((args[i].ToUpper().Equals("/H") || args[i].ToUpper().Equals("/?")) && args.Length == 1)
                    {
                        IsHelpCalled = true;
                        isValidParam = true;
                    }
                    else if (args[i].Trim().StartsWith("/P") && strPasswordsFromSilentDeployment.Trim() == "")
                    {
                        IsSilentDeployment = true;
                        string[] input = args[i].Trim().Split(new char[] { ':' }, 2);
                        if (input.Length > 1)
                        {
                            strPasswordsFromSilentDeployment = input[1];
                        }
                        isValidParam = true;
                    }
                }
                if (isValidParam)
                {
                    // Appending an MMddyyyy subfolder to the action-log base folder gives one log
                    // folder per day. WriteSilentDeploymentLog rebuilds the same path.
                    string strActionLog = frmWelcome.ActionLogAndSendEmail("ActionLog", "0", "");
                    strActionLog = strActionLog + "\\" + String.Format("{0:MMddyyyy}", DateTime.Now);
                    // An existing log for the day is emptied so that it holds only this run; a
                    // missing log is created by the first write.
                    if (File.Exists(strActionLog + @"\SilentDeploymentLog.log"))
                    {
                        File.WriteAllText(strActionLog + @"\SilentDeploymentLog.log", string.Empty);
                    }
                    // Help shows its form and then exits, so it never reaches the deployment
                    // sequence below.
                    if (IsHelpCalled)
                    {
                        Application.EnableVisualStyles();
                        Application.SetCompatibleTextRenderingDefault(false);
                        Application.Run(new frmHelp());
                        Environment.Exit(0);
                    }
                    else
                    {
                        Console.WriteLine();
                        WriteSilentDeploymentLog("--- Silent Deployment Started ---", false);
                    }
                    // Silent sequence: the wizard forms are created but never shown, and their
                    // step methods run one after another in this order.
                    frmWelcome welcomeForm = new frmWelcome();
                    welcomeForm.GetSystemNameAndIP();
                    frmProjectSelection frmProjectSelection = new frmProjectSelection();
                    frmProjectSelection.LoadReleaseDetails(false);
                    frmProjectSelection.ProjectNextButtonMethod();
                    frmSupportRules frmSupportRules = new frmSupportRules();
                    // The host's first resolved address is passed as the machine IP, both here and
                    // to the pre-checks.
                    IPHostEntry ipHostEntry = System.Net.Dns.GetHostByName(System.Net.Dns.GetHostName());
                    IPAddress[] IpHostAddress = ipHostEntry.AddressList;
                    frmSupportRules.GetSupportRuleSystemSettings(System.Net.Dns.GetHostName(), IpHostAddress[0].ToString());
                    frmSupportRules.SupportRulesShownMethod();
                    DataTable dtSystemSettings = null;


                    frmProcessDeployment frmProcessDeployment = new frmProcessDeployment(dtSystemSettings);
                    // Pre-checks run only when the support-rule result string contains True. Both
                    // branches then bind the first project release and its deployment settings.
                    if (frmSupportRules.strSQLOrRDLOrWinServiceFilesExistsinRelease.Contains("True"))
                    {
                        frmPreChecks frmPreChecks = new frmPreChecks(frmSupportRules.strSQLOrRDLOrWinServiceFilesExistsinRelease);
                        frmPreChecks.GetPrecheckSettings(System.Net.Dns.GetHostName(), IpHostAddress[0].ToString(), frmSupportRules.strSQLOrRDLOrWinServiceFilesExistsinRelease);
                        frmPreChecks.CallMethodForProcessDeployment();
                        frmProcessDeployment.BindFirstProjectReleaseDetails();
                        if (frmProcessDeployment.dsProjectReleaseAndDeploySettings != null)
                        {
                            frmProcessDeployment.BindProjectReleaseAndDeploymentSettings(frmProcessDeployment.dsProjectReleaseAndDeploySettings);
                        }
                    }
                    else
                    {
                        frmProcessDeployment.BindFirstProjectReleaseDetails();
                        if (frmProcessDeployment.dsProjectReleaseAndDeploySettings != null)
                        {
                            frmProcessDeployment.BindProjectReleaseAndDeploymentSettings(frmProcessDeployment.dsProjectReleaseAndDeploySettings);
                        }
                    }
                    // Passing true writes the end marker and, if the scripts are decrypted at that
                    // point, re-encrypts them before the process exits.
                    WriteSilentDeploymentLog("--- Silent Deployment Process Completed Sucessfully. Please see Action log for more details. ---", true);
                    Environment.Exit(0);
                }
                else
                {
                    // No argument matched a switch, so a console message is printed and the
                    // process exits with code 0, as the other paths do.
                    Console.WriteLine("");
                    Console.WriteLine("The given parameters are not valid. Please refer Windows EXE user manual or for Help '/H'.");
                    Environment.Exit(0);
                }
            }
            else
            {
                IsSilentDeployment = false;
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new frmWelcome());
            }
        }

        /// <summary>
        /// Appends one timestamped line to today's silent log and echoes it to the console: the
        /// file gets the full date and time, the console only the date. A blank message writes
        /// nothing, but the end marker is still written when flagForEnd is true.
        /// </summary>
        public static void WriteSilentDeploymentLog(string strString, bool flagForEnd)
        {
            string strActionLog = frmWelcome.ActionLogAndSendEmail("ActionLog", "0", "");
            strActionLog = strActionLog + "\\" + String.Format("{0:MMddyyyy}", DateTime.Now);
            if (!File.Exists(strActionLog + "\\SilentDeploymentLog.log"))
            {
                FileStream fs = File.Create(strActionLog + "\\SilentDeploymentLog.log");
                fs.Close();
            }
            using (StreamWriter sw = File.AppendText(strActionLog + "\\SilentDeploymentLog.log"))
            {
                if (strString.Trim() != string.Empty)
                {
                    sw.WriteLine("[" + DateTime.Now.ToString() + "][Silent Deployment] : " + strString);
                    Console.WriteLine("[" + DateTime.Now.ToShortDateString() + "][Silent Deployment] : " + strString);
                }
                if (flagForEnd)
                {
                    sw.WriteLine("[" + DateTime.Now.ToString() + "][Silent Deployment] : " + "--- Silent Deployment End ---");
                    Console.WriteLine("[" + DateTime.Now.ToShortDateString() + "][Silent Deployment] : " + "--- Silent Deployment End ---");
                    flagforEncrypt = true;
                }
            }
            // Encryption runs only after an end marker and only while the scripts are decrypted.
            // Because the Encrypt pass sets isPSfilesEncrypted, a later call does not encrypt
            // again.
            if (flagforEncrypt)
            {
                if (isPSfilesEncrypted == false)
                    EncryptionAndDecryption("Encrypt");
            }
        }


        /// <summary>
        /// Writes one line to the given log file, creating its folder and file if they are missing.
        /// Header and separator texts are written as given, "Deployment Process Completed" gets the
        /// time appended, the exact text NewLine writes an empty line, and anything else gets a
        /// "[MM/dd/yyyy HH:mm:ss] - " prefix.
        /// </summary>
        public static void DBSystemSettingDeploymentLog(string strString, string strLogFile)
        {
            FileStream fs = null;
            FileInfo fi = new FileInfo(strLogFile);
            DirectoryInfo dir = new DirectoryInfo(fi.DirectoryName);
            if (!dir.Exists)
                dir.Create();
            if (!fi.Exists)
            {
                fs = fi.Create();
            }
            else
            {
                fs = new FileStream(strLogFile, FileMode.Append);
            }
            fs.Close();
            using (StreamWriter sw = File.AppendText(strLogFile))
            {
                if (strString.Trim() != string.Empty)
                {
                    // The checks run in order and the first match wins, so a text containing both
                    // "Database System Settings" and "Deployment Process Completed" is written
                    // without a timestamp.
                    if (strString.Contains("Database System Settings"))
                        sw.WriteLine(strString);
                    else if (strString.Contains("Email SMTP Server Exception"))
                        sw.WriteLine(strString);
                    else if (strString.Contains("*******************************"))
                        sw.WriteLine(strString);
                    else if (strString.Contains("Deployment Process Completed"))
                        sw.WriteLine(strString + DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss"));
                    else if (strString.Contains("The below PS Specific File"))
                        sw.WriteLine(strString);
                    else if (strString.Equals("NewLine"))
                        sw.WriteLine();
                    else
                        sw.WriteLine("[" + DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss") + "] - " + strString);
                }
            }
        }

        /// <summary>
        /// Returns the password for strUserName from the /P text, or an empty string if no entry
        /// matches. For example, u1&amp;p1;;u2&amp;p2 splits into two entries because empty ones
        /// are dropped, and asking for u2 adds the row (u2, p2) to dtCredentials and returns p2.
        /// Names compare case-sensitively, a repeated user adds one row per match and the last one
        /// is returned, and u1&amp;p&amp;q yields p.
        /// </summary>
        public static string PasswordForUserName(string strUserName)
        {
            string Password = string.Empty;
            string[] strArrayPasswords = strPasswordsFromSilentDeployment.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            if (strArrayPasswords.Length != 0)
            {
                for (int i = 0; i < strArrayPasswords.Length; i++)
                {
                    string[] strArrayPassword = strArrayPasswords[i].Split('&');
                    if (strArrayPassword.Length > 1)
                    {
                        if (strUserName.Equals(strArrayPassword[0]))
                        {
                            frmSupportRules.dtCredentials.Rows.Add(strUserName, strArrayPassword[1]);
                            Password = strArrayPassword[1];
                        }
                    }
                }
            }
            else
            {
                // Logged only when the /P text has no entries at all; a user with no matching
                // entry just gets an empty password.
                WriteSilentDeploymentLog("No passwords provided.", false);
            }
            return Password;
        }

        /// <summary>
        /// Rewrites both scripts in TempPowerShellScript, under the current directory, in place:
        /// the Rijndael output goes to Temp.ps1, then the original is deleted and replaced by a
        /// copy of Temp.ps1. Any Mode other than "Encrypt" (compared case-sensitively) decrypts,
        /// and missing scripts are skipped.
        /// </summary>
        public static void EncryptionAndDecryption(string Mode)
        {
            //encrypts the temporary ps files when the mode is "Encrypt", otherwise decrypts them
            try
            {
                string tempFilePath = Environment.CurrentDirectory + @"\TempPowerShellScript\";
                DirectoryInfo tempFolder = new DirectoryInfo(tempFilePath);
                if (Directory.Exists(tempFilePath))
                {
                    frmProjectSelection.RemoveReadOnlyRecursively(tempFolder);
                    tempFolder.Attributes = FileAttributes.Hidden | FileAttributes.Directory;
                }

                string[] filesToEncrypteAndDecrypte = { Environment.CurrentDirectory + @"\TempPowerShellScript\DeploymentMain.ps1",
                Environment.CurrentDirectory + @"\TempPowerShellScript\PELTANIX-Deploy-Application.ps1"};
                foreach (string fileToEncrypteAndDecrypte in filesToEncrypteAndDecrypte)
                {
                    //check the file is availble in temp folder
                    if (File.Exists(fileToEncrypteAndDecrypte))
                    {
                        //create temp file path with Temp name
                        string tempFilePathForPS = Path.GetDirectoryName(fileToEncrypteAndDecrypte) + @"\Temp.ps1";
                        //encoding used to build the key from the password
                        System.Text.UnicodeEncoding unicodeEncoding = new System.Text.UnicodeEncoding();
                        //use the password key for encrypt the data will read from ps file
                        byte[] key = unicodeEncoding.GetBytes(password);

                        // The state flag is set before the work starts, so if a pass fails partway
                        // the flag already reports the new state.
                        if (Mode.Equals("Encrypt"))
                        {
                            isPSfilesEncrypted = true;
                            FileStream fsout = new FileStream(tempFilePathForPS, FileMode.Create);
                            //set the password for desicencryptor to encrypt the ps files	
                            RijndaelManaged rjd = new RijndaelManaged();
                            // The same key bytes are given as both key and IV, so decryption must
                            // use the identical setting to reverse the output.
                            CryptoStream cs = new CryptoStream(fsout, rjd.CreateEncryptor(key, key), CryptoStreamMode.Write);
                            //read the ps file 
                            FileStream fsin = new FileStream(fileToEncrypteAndDecrypte, FileMode.Open);
                            int text;
                            //doing encryption through CryptoStream
                            while ((text = fsin.ReadByte()) != -1) cs.WriteByte((byte)text);
                            //after operation doing all cloase operations
                            fsin.Close();
                            // Closing the CryptoStream writes the final padded block and also
                            // closes fsout. Temp.ps1 must be complete before it replaces the
                            // script.
                            cs.Close();
                            fsout.Close();
                            // The original is deleted first because File.Copy without overwrite
                            // fails when the target exists.
                            File.Delete(fileToEncrypteAndDecrypte);
                            //after doing encryption temp file content will copy to original ps file
                            File.Copy(tempFilePathForPS, fileToEncrypteAndDecrypte);
                            //deletes the temp File								
                            File.Delete(tempFilePathForPS);
                        }
                        else //After decryption the content of temp file will copy to original ps file and deletes the temp file
                        {
                            isPSfilesEncrypted = false;
                            //set the password for desicencryptor to Decrypt the ps files
                            RijndaelManaged rjd = new RijndaelManaged();
                            //we are reading the content of encrypte ps file; the streams are closed also when decryption fails
                            using (FileStream fsin = new FileStream(fileToEncrypteAndDecrypte, FileMode.Open))
                            using (CryptoStream cs = new CryptoStream(fsin, rjd.CreateDecryptor(key, key), CryptoStreamMode.Read))
                            //set Temp ps file path
                            using (FileStream fsout = new FileStream(tempFilePathForPS, FileMode.Create))
                            {
                                // Reading to the end makes the CryptoStream check and strip the
                                // padding. A wrong key or an unencrypted file fails here, before
                                // the original script is deleted, and the exception goes to the
                                // catch below.
                                int text;
                                //read the content of encrypted file  through the created cryptStream by using desicencryptor and write into temp ps file  
                                while ((text = cs.ReadByte()) != -1) fsout.WriteByte((byte)text);
                                //after operation doing all cloase operations
                                fsout.Close();
                                cs.Close();
                                fsin.Close();
                            }
                            //deletes the encrypted ps file   
                            File.Delete(fileToEncrypteAndDecrypte);
                            File.Copy(tempFilePathForPS, fileToEncrypteAndDecrypte);
                            File.Delete(tempFilePathForPS);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure, ActionLogAndSendEmail is called in SendEmail mode. A silent run then
                // writes the error with the end marker and exits; otherwise the error is logged,
                // which also deletes the temp script folder, and the exception is rethrown.
                frmWelcome.ActionLogAndSendEmail("SendEmail", flagForEmailSending, ex.ToString());
                if (IsSilentDeployment)
                {
                    WriteSilentDeploymentLog(ex.ToString(), true);
                    Environment.Exit(0);
                }
                LogError(ex.ToString());
                throw ex;
            }
        }

        /// <summary>
        /// Handles UI-thread exceptions: removes the temp script folder, appends the message, inner
        /// exception and stack trace to the monthly error file, shows the message, and exits with
        /// code 0.
        /// </summary>
        private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            CreateAndDeleteTempFolderForPSfiles(false);
            string appDir = AppDomain.CurrentDomain.BaseDirectory + "ErrorLog";
            Directory.CreateDirectory(appDir);
            // The yyyyMM name gives one file per calendar month, which every error appends to.
            string filename = appDir + "\\" + string.Format("{0:yyyyMM}", DateTime.Now) + ".txt";

            StreamWriter sw = new StreamWriter(filename, true);
            StringBuilder s = new StringBuilder();
            s.Append("\r\n" + DateTime.Now.ToString() + "\r\n\r\n");

            s.Append("Error:\r\n" + e.Exception.Message + "\r\n\r\n");
            s.Append("Inner Exception:\r\n" + e.Exception.InnerException + "\r\n");

            s.Append(e.Exception.StackTrace + "\r\n\r\n");
            s.Append("========================================================================================================================================================================================");
            s.Append("\r\n");
            sw.Write(s);
            sw.Close();
            sw.Dispose();
            Cursor.Current = Cursors.Default;
            MessageBox.Show(e.Exception.Message, "Unhandled Thread Exception");
            Environment.Exit(0);
        }

        /// <summary>
        /// Appends the message to the same monthly error file as the thread handler and shows a
        /// generic message box, without exiting. Any screenFrom other than ProcessDeployment,
        /// including the empty default, first deletes the temp script folder.
        /// </summary>
        public static void LogError(string Errormessage, string screenFrom = "")
        {
            if (!screenFrom.Equals("ProcessDeployment"))
                CreateAndDeleteTempFolderForPSfiles(false);
            string appDir = AppDomain.CurrentDomain.BaseDirectory + "ErrorLog";
            Directory.CreateDirectory(appDir);
            string filename = appDir + "\\" + string.Format("{0:yyyyMM}", DateTime.Now) + ".txt";

            StreamWriter sw = new StreamWriter(filename, true);
            StringBuilder s = new StringBuilder();
            s.Append("\r\n" + DateTime.Now.ToString() + "\r\n\r\n");
            s.Append("Error:\r\n" + Errormessage + "\r\n\r\n");
            s.Append("\r\n");
            sw.Write(s);
            sw.Close();
            sw.Dispose();
            Cursor.Current = Cursors.Default;
            MessageBox.Show("Error occured - please check for more details in ErrorLog folder.", "Unhandled Thread Exception");
        }
        /// <summary>
        /// to create/delete the temporary folder for PS files
        /// </summary>
        /// <param name="isCreate">if true will create the folder, false will delete the folder </param>
        public static void CreateAndDeleteTempFolderForPSfiles(bool isCreate)
        {
            try
            {
                // With isCreate true, both scripts are copied from PowerShellScript into a hidden
                // TempPowerShellScript folder under the current directory, overwriting older
                // copies. With false, the folder, if present, is passed to
                // DeleteRecursiveFoldersHaveReadOnly.
                string tempFilePath = Environment.CurrentDirectory + @"\TempPowerShellScript";
                //if create need to create the temporary folder and copy the ps files to temp folder
                if (isCreate)
                {
                    string[] psFilePaths = { Environment.CurrentDirectory + @"\PowerShellScript\DeploymentMain.ps1",
                Environment.CurrentDirectory + @"\PowerShellScript\PELTANIX-Deploy-Application.ps1"};

                    foreach (string psFilePath in psFilePaths)
                    {
                        // This check sits inside the loop, but only the first pass creates the
                        // folder.
                        if (!Directory.Exists(tempFilePath))
                        {
                            DirectoryInfo di = Directory.CreateDirectory(tempFilePath);
                            di.Attributes = FileAttributes.Hidden | FileAttributes.Directory;
                        }

                        if (File.Exists(psFilePath))
                        {
                            string tempFile = tempFilePath + @"\" + System.IO.Path.GetFileName(psFilePath);
                            File.Copy(psFilePath, tempFile, true);
                        }
                    }
                }
                else
                {
                    //if we want delete we need to delete all the files which are coped.
                    if (Directory.Exists(tempFilePath))
                    {
                        DirectoryInfo tempFolder = new DirectoryInfo(tempFilePath);
                        // Clears the folder's hidden attribute before the folder is handed to the
                        // recursive delete.
                        tempFolder.Attributes = FileAttributes.Normal;
                        frmProjectSelection.DeleteRecursiveFoldersHaveReadOnly(tempFolder);
                    }
                }
            }
            catch (Exception ex)
            {
                // The LogError call here runs this method's delete branch again before writing the
                // error. A silent run then logs and exits; otherwise the exception is rethrown.
                LogError(ex.ToString());
                frmWelcome.ActionLogAndSendEmail("SendEmail", flagForEmailSending, ex.ToString());
                if (IsSilentDeployment)
                {
                    WriteSilentDeploymentLog(ex.ToString(), true);
                    Environment.Exit(0);
                }
                throw ex;
            }
        }
        /// <summary>
        /// Reverses EncryptString: the Base64 text is decoded and read as ASCII, so YWJj gives abc
        /// and bytes above 127 become "?". Text that is not valid Base64 returns an empty string.
        /// </summary>
        public static string DecryptString(string encrString)
        {
            byte[] b;
            string decrypted;
            try
            {
                b = Convert.FromBase64String(encrString);
                decrypted = System.Text.ASCIIEncoding.ASCII.GetString(b);
            }
            catch (FormatException)
            {
                decrypted = "";
            }
            return decrypted;
        }

        /// <summary>
        /// this method is used to encrypt the password string while loading the PS files.
        /// </summary>
        /// <param name="strEncrypted">normal string which is written in the configuration file</param>
        /// <returns></returns>
        public static string EncryptString(string strEncrypted)
        {
            // Encodes the text as ASCII and then as Base64, so abc gives YWJj. Characters outside
            // ASCII become "?" first and do not survive DecryptString.
            byte[] b = ASCIIEncoding.ASCII.GetBytes(strEncrypted);
            string encrypted = Convert.ToBase64String(b);
            return encrypted;

        }
    }
}
