// Stand-in for the outside contract assemblies of the Deployment Manager Service and the Email
// component: the contracts and the entity the client calls, with only the members it uses.
using PELTANIX.VUE.DeploymentManager.Entities;
using System.Data;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace PELTANIX.VUE.DeploymentManager.Entities
{
    [DataContract]
    public class ReleaseStatus
    {
        [DataMember] public int ServerID { get; set; }
        [DataMember] public int EnvironmentID { get; set; }
        [DataMember] public int ReleaseID { get; set; }
        [DataMember] public string Status { get; set; }
        [DataMember] public string ActionLogFilePath { get; set; }
    }
}

namespace PELTANIX.VUE.DeploymentManager.Service.Contracts
{
    [ServiceContract]
    public interface IDeploymentManagerService
    {
        [OperationContract] DataSet GetReleaseDetails(string ServerName, string IPAddress);
        [OperationContract] DataSet GetSystemSettings(string ServerName, string IPAddress);
        [OperationContract] string UpdateReleaseStatus(ReleaseStatus releaseStatus);
    }

    [ServiceContract]
    public interface IFileTransferService
    {
        [OperationContract] string[] GetReleaseFileNames(int ReleaseID);
        [OperationContract] byte[] DownloadReleaseFile(int ReleaseID, string FileName);
    }
}

namespace PELTANIX.VUE.Email.Service.Contract
{
    [ServiceContract]
    public interface IEmailService
    {
        [OperationContract] bool SendEmail(string Subject, string Body);
    }
}
