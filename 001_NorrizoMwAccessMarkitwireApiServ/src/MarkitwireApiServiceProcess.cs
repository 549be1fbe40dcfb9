/*
 * Keeps a single local instance of the configured service executable running and hands out new
 * service clients for it. Every method that reads or replaces the cached process handle does so
 * under one shared lock. The getters first adopt an already running process with a matching name;
 * GetAMarkitServiceClient and Restart launch a new one when none is alive. Starting waits for the
 * executable's TCP port to accept connections, and Restart throttles relaunches using the
 * timestamp recorded on each successful start.
 */
using System;
using System.IO;
using System.Linq;
using System.Diagnostics;
using System.Threading;
using System.Net.Sockets;
using System.Collections.Generic;


namespace Norrizo.MwAccess.MarkitwireApiServiceProxy
{
    internal static class MarkitwireApiServiceProcess
	{
	    private static log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Resolved once during type initialization, so a missing setting makes the first use of
        /// this class fail.
        /// </summary>
        private static readonly string MarkitwireApiServicePath = Path.GetFullPath(GetAppSettingMandatory("MarkitwireApiServicePath"));
        private static volatile Process process;
        /// <summary>
        /// Starts far in the past so the first Restart does not see a recent restart and does not
        /// sleep.
        /// </summary>
        private static DateTime lastRestartTimeStamp = new DateTime(2000,1,1);
        public static DateTime LastRestartTimeStamp 
        { get { return lastRestartTimeStamp; } }

        private static object locker = new object();

        /// <summary>
        /// Missing or empty gives null, which makes PingApi return false and start wait its full 12
        /// seconds; a non-numeric value throws during type initialization.
        /// </summary>
        private static int? markitwireApiServiceHttpPort = ParseInt(GetAppSetting("MarkitwireApiServiceHttpPort", ""));

        public static MarkitServiceClient GetAMarkitServiceClient()
        {
            lock (locker)
            {
                // Matches by file name without extension, so a path ending in
                // MarkitwireApiService.exe finds processes named MarkitwireApiService.
                if (process == null)
                {
                    var targetProcessName = Path.GetFileNameWithoutExtension(MarkitwireApiServicePath);
                    process = Process.GetProcessesByName(targetProcessName).FirstOrDefault();
                }

                if (process != null)
                {
                    process.Refresh();
                    // If start throws, the assignment never happens and the exited handle stays
                    // cached, so the next call tries again.
                    if (process.HasExited) process = start();
                }

                if (process == null) process = start();
            }

            // Created outside the lock; the service may still be starting if no ping succeeded.
            return new MarkitServiceClient();
        }

        public static MarkitServiceClient GetMarkitServiceClientWithoutRestarting()
        {
            lock (locker)
            {
                if (process == null)
                {
                    var targetProcessName = Path.GetFileNameWithoutExtension(MarkitwireApiServicePath);
                    process = Process.GetProcessesByName(targetProcessName).FirstOrDefault();
                }

                // Never starts the service; callers must handle a null client.
                if (process == null)
                    return null;

                process.Refresh();
                if (process.HasExited) 
                    return null;
            }

            return new MarkitServiceClient();
         }

        public static void Restart(bool forced)
        {
            bool mustSleep;

            lock (locker)
            {
                // max restart every 3 seconds
                mustSleep = DateTime.Now.Subtract(lastRestartTimeStamp).TotalSeconds < 3;
                // Example: last restart 1 second ago and forced is false, so nothing restarts and
                // the caller just sleeps; when forced is true it restarts and still sleeps.
                if (forced || !mustSleep)
                {
                    stop();
                    process = start();
                }
            }

            // Sleeps outside the lock so other threads can still get clients meanwhile.
            if (mustSleep) Thread.Sleep(TimeSpan.FromSeconds(3));
        }

        private static Process start()
        {
            try
            {
                log.Info("Start MarkitwireApiService.exe");
                log.Info("MarkitwireApiService path: " + MarkitwireApiServicePath);

				if (!File.Exists(MarkitwireApiServicePath)) {
					throw new Exception("File not found: " + MarkitwireApiServicePath);
				}

                Process proc = new Process();
                proc.StartInfo.UseShellExecute = false;
                proc.StartInfo.FileName = MarkitwireApiServicePath;
                proc.StartInfo.WorkingDirectory = Path.GetDirectoryName(MarkitwireApiServicePath);
                proc.Start();
                // Polls once a second up to 12 times and stops at the first accepted connection;
                // if none succeeds the process is still returned as started.
                for (int i = 0; i < 12; i++)
                {
                    Thread.Sleep(1000);
                    if (PingApi()) break;
                }

                log.Info("MarkitwireApiService.exe Started");
                
                // Set only after a launch, so failed starts do not affect throttling.
                lastRestartTimeStamp = DateTime.Now;
                return proc;
            }
            catch (Exception e)
            {
                log.Error("Failed to start Provider at '" + MarkitwireApiServicePath + "'. Current Directory = '" + Environment.CurrentDirectory + "'. Error:\n" + e);
                throw;
            }
        }

        private static void stop()
        {
            if (process != null)
            {
                process.Refresh();
                if (!process.HasExited)
                {
                    log.Info("Kill MarkitwireApiService.exe");
                    process.Kill();
                    // Waits at most one second; the handle is cleared whether or not the process
                    // has gone.
                    process.WaitForExit(1000);
                }
                process = null;
            }
        }

        private static bool PingApi() 
        {
            try
            {
                if (markitwireApiServiceHttpPort==null) return false;
                return PingTcp("localhost", markitwireApiServiceHttpPort.GetValueOrDefault());
            }
            catch (Exception e)
            {
                log.Error(e);
                return false;
            }
        }

        private static bool PingTcp(string host, int port)
        {
            TcpClient tcpClient = new TcpClient();
            IAsyncResult result = tcpClient.BeginConnect(host, port, null, null);
            try
            {
                // True only if the connect completes within 500 ms and the socket reports
                // connected; Close then drops the socket either way.
                return result.AsyncWaitHandle.WaitOne(500, true) && tcpClient.Connected;
            }
            finally
            {
                tcpClient.Close();
            }
        }

        public static string GetAppSetting(string key, string defaultValue)
        {
            string val = System.Configuration.ConfigurationManager.AppSettings[key];
            // An empty value counts the same as a missing key.
            if (string.IsNullOrEmpty(val)) return defaultValue;
            return val;
        }

        public static string GetAppSettingMandatory(string key)
        {
            string val = GetAppSetting(key, null);
            if (string.IsNullOrEmpty(val)) throw new ApplicationException("Missing AppSetting['" + key + "'] in config file.");
            return val;
        }

        public static int? ParseInt(string s)
        {
            // Invariant culture makes parsing independent of the machine's regional settings.
            if (string.IsNullOrEmpty(s)) return null;
            else return int.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
        }

    }
}
