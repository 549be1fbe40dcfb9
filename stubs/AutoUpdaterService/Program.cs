// Stand-in for the updater web service: starts it on BasicHttpBinding (SOAP 1.1) at the address of App.config
// and runs until stopped (Ctrl+C or the process being ended). Argument: the versions folder (optional).
using System;
using System.Configuration;
using System.IO;
using System.ServiceModel;
using System.Threading;

namespace AutoUpdaterServiceStandIn
{
    public static class AutoUpdaterHost
    {
        /// <summary>
        /// Opens the service at url, serving the versions of versionsFolder in chunks of at most chunkSize bytes.
        /// </summary>
        public static ServiceHost Start(string url, string versionsFolder, int chunkSize)
        {
            var host = new ServiceHost(new AutoUpdaterService(versionsFolder, chunkSize), new Uri(url));
            // Exact: listen on the host of the url only (127.0.0.1), not on every address.
            host.AddServiceEndpoint(typeof(AutoUpdaterSoap), new BasicHttpBinding { HostNameComparisonMode = HostNameComparisonMode.Exact }, "");
            host.Open();
            return host;
        }
    }

    public static class Program
    {
        public static void Main(string[] args)
        {
            string url = ConfigurationManager.AppSettings["Url"];
            // The folder of the versions: the first argument if given, else VersionsFolder of App.config.
            string versionsFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["VersionsFolder"]);
            int chunkSize = int.Parse(ConfigurationManager.AppSettings["ChunkSize"]);

            ServiceHost host = AutoUpdaterHost.Start(url, versionsFolder, chunkSize);
            Console.WriteLine("AutoUpdaterService (stand-in) listening on " + url + ", versions from " + Path.GetFullPath(versionsFolder));

            var stopped = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stopped.Set(); };
            stopped.WaitOne();
            host.Close();
        }
    }
}
