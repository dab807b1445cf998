/*
 * These tests drive the WinForms deployment wizard by clicking its private buttons through
 * reflection and pumping the message loop themselves. `Click` polls until the named window is
 * visible and its button is enabled, then presses it. In the wizard test, a WinForms timer answers
 * the password dialog while `Click` keeps the message loop running. A separate test exercises the
 * password dialog's Clear and Cancel buttons directly.
 */
using PELTANIX.VUE.DeploymentManager.Windows.Main;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DeploymentManager.Tests
{
    public class WizardTests : ServerTest
    {
        private static T Control<T>(Form form, string name)
        {
            // Reads a non-public instance field by name. A wrong name makes `GetField` return null
            // and the call throw; a wrong `T` throws an invalid cast.
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        /// <summary>
        /// Waits for the window of type T to be shown with the button enabled, then clicks it.
        /// </summary>
        private static void Click<T>(string button) where T : Form
        {
            Stopwatch waited = Stopwatch.StartNew();
            while (true)
            {
                // `DoEvents` processes pending messages, which lets forms appear, buttons become
                // enabled and the password timer tick.
                Application.DoEvents();
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form != null && Control<Button>(form, button).Enabled)
                {
                    Control<Button>(form, button).PerformClick();
                    return;
                }
                // Fails once 60 seconds have passed without the button becoming ready.
                Assert.True(waited.Elapsed < TimeSpan.FromSeconds(60), typeof(T).Name + "." + button + " was not ready");
            }
        }

        [Fact]
        public void WizardDeploysTheSelectedRelease()
        {
            // Makes relative paths resolve inside `Work`.
            Environment.CurrentDirectory = Work;
            // A `System.Windows.Forms` timer only ticks while messages are being pumped, which
            // happens inside `Click`.
            Timer answerPasswordDialog = new Timer { Interval = 100 };
            answerPasswordDialog.Tick += (sender, e) =>
            {
                frmCapturePasswords dialog = Application.OpenForms.OfType<frmCapturePasswords>().FirstOrDefault();
                if (dialog != null)
                {
                    // The timer is stopped before the dialog is filled in, so the dialog is
                    // answered only once.
                    answerPasswordDialog.Stop();
                    Control<TextBox>(dialog, "txtPassword").Text = "Secret1";
                    Control<Button>(dialog, "btnSubmit").PerformClick();
                }
            };
            answerPasswordDialog.Start();

            new frmWelcome().Show();
            Click<frmWelcome>("btnNext");
            Click<frmProjectSelection>("btnNext");
            Click<frmSupportRules>("btnNext");
            Click<frmPreChecks>("btnNext");
            Click<frmProcessDeployment>("btnFinish");

            Assert.Equal("Applied", ReleaseStatus());
            Assert.True(File.Exists(Path.Combine(Work, "Deployed", "Application", "Sample.config")));
            Assert.Contains("Release Release-1.0 : Applied", Mail());
            // The copy in `TempPowerShellScript` must be byte-for-byte identical to the source
            // script.
            Assert.Equal(File.ReadAllBytes(Path.Combine(Work, "PowerShellScript", "DeploymentMain.ps1")), File.ReadAllBytes(Path.Combine(Work, "TempPowerShellScript", "DeploymentMain.ps1")));
            // After Finish, no form may remain visible.
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f.Visible);
        }

        [Fact]
        public void CapturePasswordsClearEmptiesAndCancelKeepsNothing()
        {
            frmCapturePasswords dialog = new frmCapturePasswords("deploy_user", "SQL", "SupportRules");
            dialog.Show();
            Control<TextBox>(dialog, "txtPassword").Text = "Secret1";

            // Clear must empty both the user name and the password, even though a password was
            // typed.
            Control<Button>(dialog, "btn_Clear").PerformClick();
            Assert.Equal(string.Empty, dialog.UpdatedUserName);
            Assert.Equal(string.Empty, dialog.EnteredPassword);

            // Cancel records `"Cancel"` in `CancelClick` and hides the dialog.
            Control<Button>(dialog, "btn_Cancel").PerformClick();
            Assert.Equal("Cancel", dialog.CancelClick);
            Assert.False(dialog.Visible);
        }
    }
}
