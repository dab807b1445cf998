using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;

namespace DeploymentManager.Tests
{
    /// <summary>
    /// Each test gets a copy of the built program (Work), a copy of the sample data with this
    /// machine's name put in (Data) and the stand-in server started on it.
    /// </summary>
    public abstract class ServerTest : IDisposable
    {
        private static readonly DirectoryInfo TestBin = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
        /// <summary>
        /// With binaries in Root/tests/DeploymentManager.Tests/bin/Debug/net48, five Parent steps
        /// reach Root and TestBin.Parent.Name is Debug, so Build is Root/src/bin/Debug/net48.
        /// </summary>
        public static readonly string Root = TestBin.Parent.Parent.Parent.Parent.Parent.FullName;
        public static readonly string Build = Path.Combine(Root, "src", "bin", TestBin.Parent.Name, "net48");
        /// <summary>
        /// Field initializers run before the constructor body, so Data already exists when the
        /// constructor edits its XML.
        /// </summary>
        protected readonly string Work = Copy(Build);
        protected readonly string Data = Copy(Path.Combine(Root, "stubs", "SampleData"));
        private readonly Process server;

        static ServerTest()
        {
            Environment.SetEnvironmentVariable("PATH", Path.Combine(Root, ".tools") + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            Environment.SetEnvironmentVariable("PSModulePath", Path.Combine(Root, "stubs"));
        }

        protected ServerTest()
        {
            string xml = Path.Combine(Data, "DeploymentManager.xml");
            // Every placeholder becomes Dns.GetHostName, the name the program sends as ServerName.
            File.WriteAllText(xml, File.ReadAllText(xml).Replace("SAMPLE-SERVER", Dns.GetHostName()));
            server = Start(Build, "DeploymentManagerService.exe", Data);
            // Blocks until the server prints its listening line; null means its output closed
            // before that, i.e. it ended.
            if (server.StandardOutput.ReadLine() == null)
                throw new InvalidOperationException("The stand-in server did not start: is port 8731 in use?");
        }

        public void Dispose()
        {
            // Waiting after Kill frees port 8731 before the next test starts a server.
            server.Kill();
            server.WaitForExit();
        }

        public static string Copy(string from)
        {
            // Only files are copied, so empty folders are dropped.
            string to = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            {
                // The relative part keeps its leading separator: from "/a/b" and file
                // "/a/b/x/y.txt" give to + "/x/y.txt".
                Directory.CreateDirectory(Path.GetDirectoryName(to + file.Substring(from.Length)));
                File.Copy(file, to + file.Substring(from.Length));
            }
            return to;
        }

        private static Process Start(string folder, string exe, string args)
        {
            // UseShellExecute must be false to redirect standard output.
            return Process.Start(new ProcessStartInfo("mono", exe + " " + args) { WorkingDirectory = folder, UseShellExecute = false, RedirectStandardOutput = true });
        }

        /// <summary>
        /// Runs the built program in the folder and returns what it printed.
        /// </summary>
        public static string Run(string folder, string args)
        {
            using (Process program = Start(folder, "DeploymentManager.exe", args))
            {
                // Reading to the end before WaitForExit keeps a full output pipe from blocking the
                // child.
                string output = program.StandardOutput.ReadToEnd();
                program.WaitForExit();
                return output;
            }
        }

        protected string ReleaseStatus()
        {
            DataSet data = new DataSet();
            data.ReadXml(Path.Combine(Data, "DeploymentManager.xml"));
            // Only the first Releases row is read.
            return data.Tables["Releases"].Rows[0]["Status"].ToString();
        }

        protected string Mail()
        {
            // Throws if no mail was written, because the Mail folder then doesn't exist.
            return File.ReadAllText(Directory.GetFiles(Path.Combine(Data, "Mail"))[0]);
        }
    }
}
