using PELTANIX.Service.Extensions;
using PELTANIX.VUE.DeploymentManager.Service.Contracts;
using PELTANIX.VUE.Email.Service.Contract;
using System;
using System.IdentityModel.Selectors;
using System.IdentityModel.Tokens;
using System.IO;
using System.Web.Configuration;

namespace PELTANIX.VUE.DeploymentManager.Windows
{
	/// <summary>
	/// Helper class that uses the DynamicProxy class to create connections to remote (or local) services 
	/// </summary>
	public static class ProxyHelper
	{
		private const string URLNamespace = "PELTANIX.VUE.DeploymentManager.Service.Contracts.";

		/// <summary>
		/// Creates the Deployment Manager Service proxy. 
		/// This method should normally be used when attempting to create a connection to the 
		/// Deployment Manager Service locally.  
		/// </summary>
		/// <returns></returns>
		public static IDeploymentManagerService GetDeploymentManagerServiceProxy()
		{
			// The endpoint name is the full contract type name. An empty service file name leaves
			// the URL empty, so the endpoint is taken from configuration alone.
			return CreateDynamicProxy<IDeploymentManagerService>("PELTANIX.VUE.DeploymentManager.Service.Contracts.IDeploymentManagerService",
				string.Empty, true) as IDeploymentManagerService;

		}

		/// <summary>
		/// Creates the File Transfer Service proxy. 
		/// This method should normally be used when attempting to create a connection to the 
		/// File Transfer Service locally.  
		/// </summary>
		/// <returns></returns>
		public static IFileTransferService GetFileTransferServiceProxy()
		{
			return CreateDynamicProxy<IFileTransferService>("PELTANIX.VUE.DeploymentManager.Service.Contracts.IFileTransferService",
				string.Empty, true) as IFileTransferService;

		}
        
        /// <summary>
        /// Creates the Email Component Service proxy. 
        /// This method should normally be used when attempting to create a connection to the 
        /// Email Component locally.  
        /// </summary>
        /// <returns></returns>
        public static IEmailService GetEmailComponentServiceProxy()
        {
            return CreateDynamicProxy<IEmailService>("PELTANIX.VUE.Email.Service.Contract.IEmailService",
                string.Empty, true) as IEmailService;

        }

		/// <summary>
		/// Creates the dynamic proxy.
		/// </summary>
		/// <typeparam name="TContract">The generic type to be used for the proxy object reference type</typeparam>
		/// <param name="endPointName">Name of the end point.</param>
		/// <param name="serviceFileName">Name of the service file.</param>
		/// <returns></returns>
		private static object CreateDynamicProxy<TContract>(string endPointName, string serviceFileName = "", bool isTokenRequired = true)
		{
			try
			{
				string endPointUrl = string.Empty;
                SecurityToken securityToken = null;
				if (serviceFileName.Length > 0)
					endPointUrl = WebConfigurationManager.AppSettings["DefaultEndpointURL"] + serviceFileName;

                var proxy = new DynamicProxy<TContract>(endPointName, endPointUrl, securityToken);
                // Every call made through the proxy carries these two headers with the value
                // "VUE". The receiving services may depend on them to resolve the application and
                // tenant.
                proxy.MessageHeaderValues.Add("APP_INSTANCE_KEY", "VUE");
                proxy.MessageHeaderValues.Add("TENANTCODE", "VUE");
                return proxy.Client;
			}
			catch (Exception)
			{
				throw;
			}
		}
	}
}
