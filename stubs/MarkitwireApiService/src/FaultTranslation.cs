// Stand-in for the helper program MarkitwireApiService.exe (the trade-confirmation platform it wraps can't be had).
// Turns the operations' exceptions into the faults 001 and the server read. Mono's dispatcher would send every
// thrown FaultException as "InternalServiceFault", so the fault message is built here:
// - MarkitwireException: code "MarkitWireException" with an empty subcode. A numeric subcode (the platform's
//   error number, which 001 int.Parses) can't cross the wire under Mono: its fault reader reads each code value
//   as an XML qualified name, and "-507" isn't one. A Subcode element without a Value arrives as a subcode with
//   an empty name, which 001 reads as "no error number" and the server's SendTrade reads as int.MinValue.
// - FaultException (UnknowLoginGuid): its own code and reason.
// - anything else: a receiver fault with the exception's message.
using System;
using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Xml;
using Norrizo.MwAccess.MwAccessCommon.MarkitWireApi;

namespace Norrizo.MwAccess.MarkitwireApiService
{
    public class FaultTranslation : IErrorHandler, IServiceBehavior
    {
        /// <summary>A SOAP 1.2 Fault with code MarkitWireException, a Subcode without Value, and the reason text.</summary>
        private class MarkitWireFaultBody : BodyWriter
        {
            private readonly string reason;

            public MarkitWireFaultBody(string reason) : base(true)
            {
                this.reason = reason;
            }

            protected override void OnWriteBodyContents(XmlDictionaryWriter writer)
            {
                string ns = "http://www.w3.org/2003/05/soap-envelope";
                writer.WriteStartElement("Fault", ns);
                writer.WriteStartElement("Code", ns);
                writer.WriteElementString("Value", ns, "MarkitWireException");
                writer.WriteStartElement("Subcode", ns);
                writer.WriteString(" ");
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteStartElement("Reason", ns);
                writer.WriteStartElement("Text", ns);
                writer.WriteAttributeString("xml", "lang", null, "en");
                writer.WriteString(reason);
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
        }

        private static string faultAction(MessageVersion version)
        {
            if (version.Addressing == AddressingVersion.WSAddressing10) return "http://www.w3.org/2005/08/addressing/soap/fault";
            if (version.Addressing == AddressingVersion.WSAddressingAugust2004) return "http://schemas.xmlsoap.org/ws/2004/08/addressing/fault";
            return null;
        }

        public void ProvideFault(Exception error, MessageVersion version, ref Message fault)
        {
            if (error is MarkitwireException)
            {
                if (version.Envelope == EnvelopeVersion.Soap12)
                    fault = Message.CreateMessage(version, faultAction(version), new MarkitWireFaultBody(error.Message));
                else
                    fault = Message.CreateMessage(version, MessageFault.CreateFault(new FaultCode("MarkitWireException"), error.Message), faultAction(version));
            }
            else if (error is FaultException)
            {
                FaultException fe = (FaultException)error;
                fault = Message.CreateMessage(version, MessageFault.CreateFault(fe.Code, fe.Reason), faultAction(version));
            }
            else
            {
                fault = Message.CreateMessage(version, MessageFault.CreateFault(FaultCode.CreateReceiverFaultCode("InternalError", ""), error.Message), faultAction(version));
            }
        }

        public bool HandleError(Exception error)
        {
            MarkitWireApiLog.Error(error.GetType().Name + ": " + error.Message);
            return true;
        }

        public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase, Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            foreach (ChannelDispatcherBase dispatcher in serviceHostBase.ChannelDispatchers)
                ((ChannelDispatcher)dispatcher).ErrorHandlers.Add(this);
        }

        public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
        }
    }
}
