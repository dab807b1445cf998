// Stand-in for the central Deployment Manager Service: hosts the three contracts on
// basicHttpBinding over the data of DATA_FOLDER (DeploymentManager.xml and Releases/).
// Usage: mono DeploymentManagerService.exe DATA_FOLDER
using PELTANIX.VUE.DeploymentManager.Entities;
using PELTANIX.VUE.DeploymentManager.Service.Contracts;
using PELTANIX.VUE.Email.Service.Contract;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading;

namespace PELTANIX.VUE.DeploymentManager.Service
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Single)]
    public class DeploymentManagerService : IDeploymentManagerService, IFileTransferService, IEmailService
    {
        private readonly string dataFolder;
        private readonly DataSet data = new DataSet();

        public DeploymentManagerService(string dataFolder)
        {
            this.dataFolder = dataFolder;
            data.ReadXml(Path.Combine(dataFolder, "DeploymentManager.xml"));
        }

        static void Main(string[] args)
        {
            // One host per endpoint: Mono's WCF serves only the first endpoint of a host on a shared port.
            var service = new DeploymentManagerService(args[0]);
            var binding = new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue };
            foreach (Type contract in new[] { typeof(IDeploymentManagerService), typeof(IFileTransferService), typeof(IEmailService) })
            {
                var host = new ServiceHost(service);
                host.AddServiceEndpoint(contract, binding, "http://localhost:8731/" + contract.Name.Substring(1) + ".svc");
                host.Open();
            }
            Console.WriteLine("Deployment Manager Service stand-in listening on http://localhost:8731/");
            Thread.Sleep(Timeout.Infinite);
        }

        private DataSet RowsOfServer(string table, string ServerName, string IPAddress, Func<DataRow, bool> keep)
        {
            DataTable result = data.Tables[table].Clone();
            foreach (DataRow row in data.Tables[table].Rows)
                if ((string.Equals(row["ServerName"].ToString(), ServerName, StringComparison.OrdinalIgnoreCase) || row["IPAddress"].ToString() == IPAddress) && keep(row))
                    result.ImportRow(row);
            DataSet ds = new DataSet();
            ds.Tables.Add(result);
            return ds;
        }

        public DataSet GetReleaseDetails(string ServerName, string IPAddress)
        {
            return RowsOfServer("Releases", ServerName, IPAddress, row => row["Status"].ToString() != "Applied");
        }

        public DataSet GetSystemSettings(string ServerName, string IPAddress)
        {
            return RowsOfServer("SystemSettings", ServerName, IPAddress, row => true);
        }

        public string UpdateReleaseStatus(ReleaseStatus releaseStatus)
        {
            DataRow row = data.Tables["Releases"].Rows.Cast<DataRow>().FirstOrDefault(r => r["ReleaseID"].ToString() == releaseStatus.ReleaseID.ToString()
                && r["ServerID"].ToString() == releaseStatus.ServerID.ToString() && r["EnvironmentID"].ToString() == releaseStatus.EnvironmentID.ToString());
            if (row == null)
                return "Failed";
            row["Status"] = releaseStatus.Status;
            data.WriteXml(Path.Combine(dataFolder, "DeploymentManager.xml"));
            return "Success";
        }

        private string ReleaseFolder(int ReleaseID)
        {
            return Path.Combine(dataFolder, "Releases", ReleaseID.ToString());
        }

        public string[] GetReleaseFileNames(int ReleaseID)
        {
            string folder = ReleaseFolder(ReleaseID);
            return Directory.GetFiles(folder, "*", SearchOption.AllDirectories).OrderBy(f => f)
                .Select(f => f.Substring(folder.Length + 1).Replace('\\', '/')).ToArray();
        }

        public byte[] DownloadReleaseFile(int ReleaseID, string FileName)
        {
            return File.ReadAllBytes(Path.Combine(ReleaseFolder(ReleaseID), FileName));
        }

        public bool SendEmail(string Subject, string Body)
        {
            MessageHeaders headers = OperationContext.Current.IncomingMessageHeaders;
            string mail = string.Empty;
            foreach (string name in new[] { "TENANTCODE", "APP_INSTANCE_KEY" })
            {
                int index = headers.FindHeader(name, string.Empty);
                mail += name + ": " + (index < 0 ? string.Empty : headers.GetHeader<string>(index)) + Environment.NewLine;
            }
            string folder = Path.Combine(dataFolder, "Mail");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, DateTime.Now.ToString("yyyyMMdd-HHmmss-fffffff") + ".txt"),
                mail + "Subject: " + Subject + Environment.NewLine + Environment.NewLine + Body);
            return true;
        }
    }
}
