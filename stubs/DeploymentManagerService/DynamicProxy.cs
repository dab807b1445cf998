// Stand-in for the outside PELTANIX.Service.Extensions assembly: a WCF client channel on a
// configured endpoint that sends MessageHeaderValues as SOAP headers on every call.
using System.Collections.Generic;
using System.IdentityModel.Tokens;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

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
            // Under Mono a call made on the WinForms thread over a kept-alive connection never
            // completes, so each call takes a new connection.
            CustomBinding binding = new CustomBinding(factory.Endpoint.Binding);
            binding.Elements.Find<HttpTransportBindingElement>().KeepAliveEnabled = false;
            factory.Endpoint.Binding = binding;
        }

        public TContract Client
        {
            get { return client != null ? client : (client = factory.CreateChannel()); }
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
