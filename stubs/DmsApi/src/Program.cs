// Stand-in for the permissions REST service that 002's MarkitDMSClient calls (the real service can't be had).
// Starts DmsApiServer with the settings of DmsApi.exe.config and serves until the process is ended.
using System;
using System.Configuration;
using System.IO;
using System.Threading;

namespace Norrizo.MwAccess.DmsApi
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            try
            {
                string dataFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["DataFile"]);
                DmsApiServer server = new DmsApiServer(ConfigurationManager.AppSettings["Prefix"], dataFile,
                    TimeSpan.FromSeconds(int.Parse(ConfigurationManager.AppSettings["AccessTokenLifetimeSeconds"])),
                    TimeSpan.FromSeconds(int.Parse(ConfigurationManager.AppSettings["RefreshTokenLifetimeSeconds"])));
                server.Start();
                Console.WriteLine("DmsApi listening at " + ConfigurationManager.AppSettings["Prefix"]);
                Thread.Sleep(Timeout.Infinite);
                return 0;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                return 1;
            }
        }
    }
}
