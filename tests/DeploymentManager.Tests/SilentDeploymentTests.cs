/*
 * These tests drive the deployment program through command-line arguments only, passing `/S` and
 * `/P:` options to `Run` and checking the result. Each test checks the console output, the release
 * status, files under the `Deployed` folder and the captured mail. Together they cover three runs:
 * a full successful run, a run whose SQL step fails, and a run that stops before deploying because
 * a password is missing.
 */
using System.IO;
using Xunit;

namespace DeploymentManager.Tests
{
    public class SilentDeploymentTests : ServerTest
    {
        /// <summary>
        /// Maps a path relative to the deployment target onto the `Deployed` folder inside `Work`.
        /// </summary>
        private string Deployed(string path)
        {
            return Path.Combine(Work, "Deployed", path);
        }

        [Fact]
        public void SilentRunDeploysTheReleaseThenFindsNoneLeft()
        {
            // A password with a colon must not cut off the pairs after it.
            string output = Run(Work, "/S \"/P:sa&Pass:word;deploy_user&Secret1\"");

            Assert.Contains("Release Release-1.0 : Applied", output);
            // The log file sits in a folder named after today's date in MMddyyyy form, so this
            // check depends on the run and the assertion falling on the same day.
            Assert.Contains("Release Release-1.0 : Applied", File.ReadAllText(Path.Combine(Work, "ActionLog", string.Format("{0:MMddyyyy}", System.DateTime.Now), "SilentDeploymentLog.log")));
            Assert.Equal("Applied", ReleaseStatus());
            Assert.True(File.Exists(Deployed("Database/SampleDB.db")));
            Assert.True(File.Exists(Deployed("Application/Sample.config")));
            Assert.Contains("TENANTCODE: VUE", Mail());
            Assert.Contains("Deployment Process Completed", Mail());
            // A second silent run finds no assigned release, which shows that the first run
            // consumed the assignment.
            Assert.Contains("No release is assigned to this server.", Run(Work, "/S"));
        }

        [Fact]
        public void FailingSqlScriptLeavesReleaseNotAppliedAndApplicationUntouched()
        {
            // Overwrites release 1's first SQL script with invalid SQL so that the SQL step fails.
            File.WriteAllText(Path.Combine(Data, "Releases", "1", "SQL", "001_Tables.sql"), "CREATE TABLE;");
            // Plants an existing application file so the test can show the application folder is
            // neither replaced nor cleared after the failure.
            Directory.CreateDirectory(Deployed("Application"));
            File.WriteAllText(Deployed("Application/Old.config"), "old");

            string output = Run(Work, "/P:deploy_user&Secret1");

            Assert.Contains("SQL deployment Failed", output);
            Assert.Equal("Not Applied", ReleaseStatus());
            Assert.True(File.Exists(Deployed("Application/Old.config")));
            Assert.False(File.Exists(Deployed("Application/Sample.config")));
            Assert.Contains("Invoke-Sqlcmd failed", Mail());
        }

        [Fact]
        public void MissingPasswordEndsTheRunBeforeDeploying()
        {
            // Supplies no `/P:` option, so `deploy_user` has no password.
            string output = Run(Work, "/S");

            Assert.Contains("Password for user deploy_user (SQL) : Failed", output);
            Assert.Contains("Support rules failed", output);
            // The release keeps its `Assigned` status, and no `Deployed` folder is created.
            Assert.Equal("Assigned", ReleaseStatus());
            Assert.False(Directory.Exists(Path.Combine(Work, "Deployed")));
        }
    }
}
