using System;
using System.Collections.ObjectModel;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Xml;

using Norrizo.MwAccess.MwAccessCommon;

using log4net;

namespace Norrizo.MwAccess.Server
{
    /// <summary>
    /// Hosts one MwAccessServer for every call (its state and locks are per instance), with calls
    /// served concurrently, on BasicHttpBinding at http://127.0.0.1:&lt;Port&gt;/MwAccessService. The
    /// binding takes the sizes and timeouts the client's channel uses.
    /// </summary>
    public static class MwAccessServerHost
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public static ServiceHost Start()
        {
            string port = ConfigurationManager.AppSettings["Port"];
            if (String.IsNullOrEmpty(port)) throw new ConfigurationErrorsException("Parameter 'Port' is missing or empty");
            string dmsApiRootUrl = ConfigurationManager.AppSettings["DMSAPIRootUrl"];

            MwAccessServer server = new MwAccessServer(getClientIpAddress, DMSAPIRootUrl: dmsApiRootUrl);

            Uri address = new Uri("http://127.0.0.1:" + port + "/MwAccessService");
            ServiceHost host = new ServiceHost(server, address);
            ServiceBehaviorAttribute behavior = host.Description.Behaviors.Find<ServiceBehaviorAttribute>();
            behavior.InstanceContextMode = InstanceContextMode.Single;
            behavior.ConcurrencyMode = ConcurrencyMode.Multiple;
            host.Description.Behaviors.Add(new FaultExceptionPassing());
            host.Description.Behaviors.Add(new SessionSignatureCheck());

            BasicHttpBinding binding = new BasicHttpBinding();
            binding.MaxReceivedMessageSize = Int32.MaxValue;
            binding.MaxBufferSize = Int32.MaxValue;
            binding.MaxBufferPoolSize = Int32.MaxValue;
            binding.ReaderQuotas = XmlDictionaryReaderQuotas.Max;
            binding.ReceiveTimeout = TimeSpan.FromSeconds(180);
            binding.SendTimeout = TimeSpan.FromSeconds(180);
            host.AddServiceEndpoint(typeof(IMwAccessService), binding, "");

            host.Open();
            log.Info("MwAccessServer listening on " + address);
            return host;
        }

        /// <summary>
        /// Sends a FaultException the server throws to the client as that fault, with its message, as
        /// WCF on .NET does; Mono's WCF would send its generic internal-error fault instead. A fault
        /// without a code gets the Sender code that .NET gives it.
        /// </summary>
        private class FaultExceptionPassing : IServiceBehavior, IErrorHandler
        {
            public void AddBindingParameters(ServiceDescription description, ServiceHostBase host, Collection<ServiceEndpoint> endpoints, BindingParameterCollection parameters) { }

            public void Validate(ServiceDescription description, ServiceHostBase host) { }

            public void ApplyDispatchBehavior(ServiceDescription description, ServiceHostBase host)
            {
                foreach (ChannelDispatcher dispatcher in host.ChannelDispatchers)
                {
                    dispatcher.ErrorHandlers.Add(this);
                }
            }

            public bool HandleError(Exception error)
            {
                return false;
            }

            public void ProvideFault(Exception error, MessageVersion version, ref Message fault)
            {
                FaultException faultException = error as FaultException;
                if (faultException != null)
                {
                    FaultCode code = String.IsNullOrEmpty(faultException.Code?.Name) ? new FaultCode("Sender") : faultException.Code;
                    fault = Message.CreateMessage(version, MessageFault.CreateFault(code, faultException.Reason), faultException.Action);
                }
            }
        }

        /// <summary>
        /// Has every operation that takes a ClientSession check its signature (MwAccessServer.CheckSignature)
        /// before it runs; Connect and GetRsaPublicKey take none. Mono's dispatcher calls no parameter inspector,
        /// so the check wraps each operation's invoker, and throws what the check throws as Mono's invoker throws
        /// an operation's exceptions (in a TargetInvocationException): the client gets CheckSignature's message.
        /// </summary>
        private class SessionSignatureCheck : IServiceBehavior, IOperationInvoker
        {
            private readonly IOperationInvoker invoker;

            public SessionSignatureCheck(IOperationInvoker invoker = null)
            {
                this.invoker = invoker;
            }

            public void AddBindingParameters(ServiceDescription description, ServiceHostBase host, Collection<ServiceEndpoint> endpoints, BindingParameterCollection parameters) { }

            public void Validate(ServiceDescription description, ServiceHostBase host) { }

            public void ApplyDispatchBehavior(ServiceDescription description, ServiceHostBase host)
            {
                foreach (ChannelDispatcher dispatcher in host.ChannelDispatchers)
                    foreach (EndpointDispatcher endpoint in dispatcher.Endpoints)
                        foreach (DispatchOperation operation in endpoint.DispatchRuntime.Operations)
                            operation.Invoker = new SessionSignatureCheck(operation.Invoker);
            }

            public object Invoke(object instance, object[] inputs, out object[] outputs)
            {
                try
                {
                    foreach (ClientSession session in inputs.OfType<ClientSession>()) ((MwAccessServer)instance).CheckSignature(session);
                }
                catch (Exception e)
                {
                    throw new TargetInvocationException(e);
                }
                return invoker.Invoke(instance, inputs, out outputs);
            }

            public object[] AllocateInputs() { return invoker.AllocateInputs(); }

            public IAsyncResult InvokeBegin(object instance, object[] inputs, AsyncCallback callback, object state) { return invoker.InvokeBegin(instance, inputs, callback, state); }

            public object InvokeEnd(object instance, out object[] outputs, IAsyncResult result) { return invoker.InvokeEnd(instance, out outputs, result); }

            public bool IsSynchronous { get { return invoker.IsSynchronous; } }
        }

        private static string getClientIpAddress()
        {
            OperationContext context = OperationContext.Current;
            if (context == null) return null;
            RemoteEndpointMessageProperty endpoint = context.IncomingMessageProperties[RemoteEndpointMessageProperty.Name] as RemoteEndpointMessageProperty;
            return endpoint?.Address;
        }
    }
}
