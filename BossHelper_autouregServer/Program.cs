/*
 * Starts the helper by setting the work folder and exe name on AppContext, loading its config
 * values, and reading debug mode and the cloud server address. It then calls ConfigBll.CreateCfgDb
 * and InitShops before linking. Link ties a JALVINO client's events to a ServiceContainer: each
 * pushed request runs on a pool thread through GetServiceResult, and its result goes back as a
 * reply. The container's Online flag, set by the connect and disconnect events, and a local banned
 * flag are the state that ends the reconnect loop.
 */
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Threading;
using JALVINO.BCP;
using JALVINO.Client;
using Newtonsoft.Json.Linq;
using PosServer.BLL;
using AppContext = PosServer.BLL.AppContext;

namespace BossHelper_autouregServer
{
    public class Program
    {
        static void Main(string[] args)
        {
            // TrimEnd strips a trailing slash or backslash, so a base directory such as C:\app\
            // becomes C:\app.
            AppContext.WorkPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
            AppContext.ExeFileName = BLL.helperExeName;
            AppContext.InitConfigValue();
            // A missing key gives False, and any value other than True in any letter case leaves
            // debug off.
            AppContext.IsDebug = AppContext.GetConfigValue("IsDebug", "False").Equals("True", StringComparison.OrdinalIgnoreCase);
            string serverIp = AppContext.GetConfigValue("ServerIp", "127.0.0.1");
            // int.Parse throws on a non-numeric ServerPort, which stops start-up before the config
            // database step.
            int serverPort = int.Parse(AppContext.GetConfigValue("ServerPort", "17003"));

            ConfigBll.CreateCfgDb();
            InitShops();

            ServiceContainer container = new ServiceContainer();
            GLog.WriteLog("started, cloud server " + serverIp + ":" + serverPort);
            Console.WriteLine("started");
            // Link returns only when its first attempt loop ends: on a successful Connect, on
            // Online turning true, or on a ban.
            Link(container, IPAddress.Parse(serverIp), serverPort);
            // Keeps the main thread alive; all later work runs in the link's event handlers and on
            // pool threads.
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// 连接云端服务器：回叫请求交给服务容器，回复其结果；断开后重连（连不上隔 5 秒再试），被踢出后不再连接
        /// </summary>
        public static EVMETORBackwardClientSide Link(ServiceContainer container, IPAddress ip, int port)
        {
            EVMETORBackwardClientSide client = new EVMETORBackwardClientSide();
            // Set by the ClientBanned handler and read by the reconnect loop; once it is true, no
            // further Connect attempts are made.
            bool banned = false;
            Action connect = () =>
            {
                // Locking on the client lets only one reconnect loop run at a time; a second loop
                // waits, then finds Online already true and returns without connecting.
                lock (client)
                {
                    while (!banned && !container.Online && !client.Connect(ip, port)) Thread.Sleep(5000);
                }
            };
            // Each request runs on a pool thread so a slow handler does not hold up the client's
            // receive events; RequestData must be a JObject with InterfaceName, MethodName and
            // optional Parameters.
            client.ProcessBackwardRequest += (sender, request) => ThreadPool.QueueUserWorkItem(state =>
            {
                try
                {
                    JObject data = (JObject)request.RequestData;
                    // A missing Parameters key gives an empty array, which GetServiceResult turns
                    // into a default-constructed request.
                    JToken[] pars = data["Parameters"] == null ? new JToken[0] : data["Parameters"].ToObject<JToken[]>();
                    object result = container.GetServiceResult((string)data["InterfaceName"], (string)data["MethodName"], pars);
                    // The reply echoes the request's Id and ClientId; a null result becomes an
                    // empty string through Convert.ToString.
                    client.ReplyBackwardRequest(new BackwardResponse { ReplyId = request.Id, ClientId = request.ClientId, ResponseData = Convert.ToString(result) });
                }
                catch (Exception ex)
                {
                    // A failure here, such as RequestData that is not a JObject, is only logged
                    // and no reply is sent.
                    GLog.WriteLog("BackwardRequest " + request.Id + " " + ex.Message);
                }
            });
            client.ClientConnected += (sender, e) => container.Online = true;
            client.ClientDisConnected += (sender, e) =>
            {
                container.Online = false;
                // Reconnecting on a pool thread keeps the disconnect handler from blocking inside
                // the client's event.
                ThreadPool.QueueUserWorkItem(state => connect());
            };
            client.ClientBanned += (sender, e) =>
            {
                banned = true;
                GLog.WriteLog("banned by the cloud server, new client " + e.ClientAddress);
            };
            // The first attempt runs on the caller's thread, after every handler above is
            // attached.
            connect();
            return client;
        }

        /// <summary>
        /// 每个门店：会员云参数读取；失败只记日志（不做 IssO2O 初始化，见 README）
        /// </summary>
        public static void InitShops()
        {
            DataTable dt = ConfigBll.SelectCfg();
            foreach (DataRow dr in dt.Rows)
            {
                // A failing shop is logged under its id, and the loop goes on with the next row.
                string shopId = dr["shop_id"].ToString();
                try
                {
                    new Member_Yun().InitSystem(shopId);
                }
                catch (Exception ex)
                {
                    GLog.WriteLog(shopId, "InitSystem: " + ex.Message);
                }
            }
        }
    }
}
