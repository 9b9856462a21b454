using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using BossHelper_autouregServer;
using Newtonsoft.Json.Linq;
using PosServer.BLL;
using PosServer.Model;
using Xunit;

// The handlers keep process-wide state (Member_Yun's merchant settings, IssO2O) and share wxsfcfg.db.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PosServer.Tests
{
    /// <summary>
    /// What the tests share: the service container as the program builds it, the DES envelope,
    /// the shop's settings row, free ports, seeded SQLite files and the stand-in processes.
    /// </summary>
    public static class TestSupport
    {
        public static string Dir { get { return AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'); } }

        static TestSupport()
        {
            PosServer.BLL.AppContext.WorkPath = Dir;
            PosServer.BLL.AppContext.ExeFileName = BLL.BLL.helperExeName;
            ConfigBll.CreateCfgDb();
        }

        /// <summary>One request through the service container, as the link hands it on.</summary>
        public static JObject Call(string interfaceName, string methodName, object request)
        {
            object result = new ServiceContainer().GetServiceResult(interfaceName, methodName, JToken.FromObject(request));
            return JObject.Parse((string)result);
        }

        /// <summary>request_data: ShopID, AuthCode and TimeOut, DES-encrypted as BLL.GetReqData reads them.</summary>
        public static string Envelope(string shopId, string authCode, DateTime? timeOut = null)
        {
            string time = (timeOut ?? DateTime.Now.AddMinutes(10)).ToString("yyyy-MM-dd HH:mm:ss");
            return DESEncrypt.Encrypt(shopId + "\n" + authCode + "\n" + time);
        }

        /// <summary>A request with its envelope and its data.</summary>
        public static object Request(string shopId, string authCode, object data)
        {
            return new { ShopID = shopId, AuthCode = authCode, request_data = Envelope(shopId, authCode), Data = data };
        }

        /// <summary>The shop's row in wxsfcfg.db, active, pointing at the SQL Server stand-in on dbPort.</summary>
        public static void AddShop(string shopId, string authCode, int dbPort, string prodType = "")
        {
            ConfigBll.DelCfg(shopId);
            ConfigBll.InsertCfg(new wxsfcfg
            {
                shop_id = shopId, shop_user_id = "u" + shopId, auth_code = authCode, active = "1",
                db_ip = "127.0.0.1", db_port = dbPort.ToString(), db_inst = "", db_name = "pos", db_uid = "sa", db_pwd = "",
                evmetor_prod_type = prodType
            });
        }

        public static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>A new SQLite file in a temporary folder, with the statements run on it.</summary>
        public static string NewSqlite(params string[] statements)
        {
            string path = Path.Combine(Path.GetTempPath(), "posserver-test-" + Guid.NewGuid().ToString("N") + ".db");
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + path))
            {
                conn.Open();
                foreach (string sql in statements)
                {
                    using (SQLiteCommand cmd = new SQLiteCommand(sql, conn)) cmd.ExecuteNonQuery();
                }
            }
            return path;
        }

        /// <summary>Starts a stand-in of stubs/ (built beside the tests) under mono; waits for its first line.</summary>
        public static StandIn Start(string exeName, params string[] args)
        {
            return new StandIn(Path.Combine(Dir, exeName), args);
        }
    }

    /// <summary>A stand-in process; its output lines are kept; disposing it ends it.</summary>
    public sealed class StandIn : IDisposable
    {
        public readonly Process Process;
        public readonly List<string> Lines = new List<string>();

        public StandIn(string exePath, string[] args)
        {
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + exePath + "\" " + string.Join(" ", args))
            {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardInput = true, RedirectStandardError = true
            };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            Process = Process.Start(psi);
            Process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (Lines) { Lines.Add(e.Data); } };
            Process.ErrorDataReceived += (s, e) => { };
            Process.BeginOutputReadLine();
            Process.BeginErrorReadLine();
            WaitFor(l => true, 20000);
        }

        /// <summary>The first output line that matches, waiting up to timeoutMs; null if none came.</summary>
        public string WaitFor(Func<string, bool> match, int timeoutMs = 20000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < timeoutMs)
            {
                lock (Lines)
                {
                    foreach (string l in Lines) if (match(l)) return l;
                }
                if (Process.HasExited) break;
                System.Threading.Thread.Sleep(50);
            }
            return null;
        }

        public void Dispose()
        {
            try { if (!Process.HasExited) Process.Kill(); } catch { }
            Process.Dispose();
        }
    }
}
