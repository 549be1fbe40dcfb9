using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using MwAccess.Tests.Server;

namespace MwAccess.Tests.MarkitwireApi
{
    /// <summary>
    /// Starts and ends the stand-in processes the tests use: the helper program (which 001 starts
    /// itself) and the permissions service. Under Mono a managed exe runs as "mono-sgen", so a process
    /// is told by the exe path on its command line; only processes this run started are ended, by id.
    /// </summary>
    public static class StandInProcesses
    {
        public static string HelperExe { get { return Path.Combine(MwAccessServerFixture.RepositoryRoot, "stubs", "MarkitwireApiService", "bin", "Debug", "MarkitwireApiService.exe"); } }

        public static string DmsApiExe { get { return Path.Combine(MwAccessServerFixture.RepositoryRoot, "stubs", "DmsApi", "bin", "Debug", "DmsApi.exe"); } }

        private static string commandLine(int pid)
        {
            try { return File.ReadAllText("/proc/" + pid + "/cmdline").Replace('\0', ' '); }
            catch (Exception) { return ""; }
        }

        private static int parentId(int pid)
        {
            try
            {
                string stat = File.ReadAllText("/proc/" + pid + "/stat");
                return int.Parse(stat.Substring(stat.LastIndexOf(')') + 2).Split(' ')[1]);
            }
            catch (Exception) { return -1; }
        }

        /// <summary>The helper processes this test process started (through 001).</summary>
        public static Process[] HelperProcesses()
        {
            int self = Process.GetCurrentProcess().Id;
            return Process.GetProcesses().Where(p => parentId(p.Id) == self && commandLine(p.Id).Contains(Path.GetFileName(HelperExe))).ToArray();
        }

        public static void KillHelpers()
        {
            foreach (Process p in HelperProcesses())
            {
                p.Kill();
                p.WaitForExit(5000);
            }
        }

        public static bool PortAnswers(int port)
        {
            using (TcpClient client = new TcpClient())
            {
                try
                {
                    client.Connect("127.0.0.1", port);
                    return true;
                }
                catch (SocketException)
                {
                    return false;
                }
            }
        }

        /// <summary>Starts stubs/DmsApi and waits until it listens on its port.</summary>
        public static Process StartDmsApi(int port = 8766)
        {
            Process process = new Process();
            process.StartInfo.FileName = "mono";
            process.StartInfo.Arguments = "\"" + DmsApiExe + "\"";
            process.StartInfo.WorkingDirectory = Path.GetDirectoryName(DmsApiExe);
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.RedirectStandardOutput = true;
            process.StartInfo.RedirectStandardError = true;
            process.OutputDataReceived += (s, e) => { };
            process.ErrorDataReceived += (s, e) => { if (e.Data != null) Console.Error.WriteLine("DmsApi: " + e.Data); };
            process.Start();
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            for (int i = 0; i < 100 && !PortAnswers(port); i++)
            {
                if (process.HasExited) throw new InvalidOperationException("DmsApi ended with code " + process.ExitCode);
                Thread.Sleep(100);
            }
            return process;
        }

        public static void Stop(Process process)
        {
            if (process != null && !process.HasExited)
            {
                process.Kill();
                process.WaitForExit(5000);
            }
        }
    }
}
