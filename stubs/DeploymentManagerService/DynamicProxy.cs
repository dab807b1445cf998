// Stand-in for the outside PELTANIX.Service.Extensions assembly: a WCF client channel on a
// configured endpoint that sends MessageHeaderValues as SOAP headers on every call.
using System.Collections.Generic;
using System.IdentityModel.Tokens;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Threading;

namespace PELTANIX.Service.Extensions
{
    public class DynamicProxy<TContract> : IEndpointBehavior, IClientMessageInspector
    {
        private readonly ChannelFactory<TContract> factory;
        private TContract client;

        public Dictionary<string, string> MessageHeaderValues { get; } = new Dictionary<string, string>();

        public DynamicProxy(string endPointName, string endPointUrl, SecurityToken securityToken)
        {
            factory = new ChannelFactory<TContract>(endPointName);
            if (!string.IsNullOrEmpty(endPointUrl))
                factory.Endpoint.Address = new EndpointAddress(endPointUrl);
            factory.Endpoint.Behaviors.Add(this);
        }

        public TContract Client
        {
            get { return client != null ? client : (client = (TContract)new CallWithoutSynchronizationContext(factory.CreateChannel()).GetTransparentProxy()); }
        }

        /// <summary>
        /// Under Mono a call made on a thread that holds the WinForms synchronization context (any
        /// thread that created a window) may wait forever for a reply posted to that context, so
        /// each call runs without it.
        /// </summary>
        private class CallWithoutSynchronizationContext : RealProxy
        {
            private readonly TContract channel;

            public CallWithoutSynchronizationContext(TContract channel) : base(typeof(TContract))
            {
                this.channel = channel;
            }

            public override IMessage Invoke(IMessage message)
            {
                IMethodCallMessage call = (IMethodCallMessage)message;
                SynchronizationContext context = SynchronizationContext.Current;
                SynchronizationContext.SetSynchronizationContext(null);
                try
                {
                    return new ReturnMessage(call.MethodBase.Invoke(channel, call.Args), null, 0, call.LogicalCallContext, call);
                }
                catch (TargetInvocationException ex)
                {
                    return new ReturnMessage(ex.InnerException, call);
                }
                finally
                {
                    SynchronizationContext.SetSynchronizationContext(context);
                }
            }
        }

        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            foreach (KeyValuePair<string, string> header in MessageHeaderValues)
                request.Headers.Add(MessageHeader.CreateHeader(header.Key, string.Empty, header.Value));
            return null;
        }

        public void AfterReceiveReply(ref Message reply, object correlationState) { }
        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime) { clientRuntime.MessageInspectors.Add(this); }
        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters) { }
        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher) { }
        public void Validate(ServiceEndpoint endpoint) { }
    }
}
