// Stand-in for the helper program MarkitwireApiService.exe (the trade-confirmation platform it wraps can't be had).
// Hosts IMarkitService at the endpoint of its config (SOAP 1.2 over HTTP on loopback) until the process is ended; 001 starts it.
using System;
using System.Configuration;
using System.ServiceModel;
using System.Threading;
using System.Xml.Linq;
using Norrizo.MwAccess.MwAccessCommon.MarkitWireApi;

namespace Norrizo.MwAccess.MarkitwireApiService
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            log4net.Config.XmlConfigurator.Configure();
            try
            {
                ParticipantDirectory directory = new ParticipantDirectory((XElement)ConfigurationManager.GetSection("markitwire"));
                ServiceHost host = new ServiceHost(new MarkitService(directory));
                host.Description.Behaviors.Add(new FaultTranslation());
                host.Open();
                foreach (var endpoint in host.Description.Endpoints)
                    MarkitWireApiLog.Info("MarkitwireApiService listening at " + endpoint.Address);
                Thread.Sleep(Timeout.Infinite);
                return 0;
            }
            catch (Exception ex)
            {
                MarkitWireApiLog.Error(ex);
                Console.Error.WriteLine(ex);
                return 1;
            }
        }
    }
}
