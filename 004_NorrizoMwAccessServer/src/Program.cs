/*
 * Runs the server as a console program: it configures logging, starts the service host, blocks
 * until Ctrl+C is pressed and then closes the host.
 */
using System;
using System.Reflection;
using System.ServiceModel;
using System.Threading;

using log4net;

namespace Norrizo.MwAccess.Server
{
    public static class Program
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Serves until Ctrl+C (or the end of the process).
        /// </summary>
        public static void Main()
        {
            // Reads the log4net configuration from the application's config file before anything
            // logs.
            log4net.Config.XmlConfigurator.Configure();

            ManualResetEvent stopped = new ManualResetEvent(false);
            // Setting Cancel stops Ctrl+C from killing the process, so control returns from
            // WaitOne and the host gets closed.
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stopped.Set(); };

            ServiceHost host = MwAccessServerHost.Start();
            Console.WriteLine("MwAccessServer started on " + host.BaseAddresses[0] + " - Ctrl+C stops it");
            // Blocks the main thread until the Ctrl+C handler sets the event.
            stopped.WaitOne();

            log.Info("MwAccessServer stopping");
            host.Close();
        }
    }
}
