using System;
using System.Data;
using System.IO;
using System.Threading;
using PosServer.BLL;
using AppContext = PosServer.BLL.AppContext;

namespace BossHelper_autouregServer
{
    class Program
    {
        static void Main(string[] args)
        {
            AppContext.WorkPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
            AppContext.ExeFileName = BLL.helperExeName;
            AppContext.InitConfigValue();
            AppContext.IsDebug = AppContext.GetConfigValue("IsDebug", "False").Equals("True", StringComparison.OrdinalIgnoreCase);
            string serverIp = AppContext.GetConfigValue("ServerIp", "127.0.0.1");
            int serverPort = int.Parse(AppContext.GetConfigValue("ServerPort", "17003"));

            ConfigBll.CreateCfgDb();
            InitShops();

            ServiceContainer container = new ServiceContainer();
            GLog.WriteLog("started, cloud server " + serverIp + ":" + serverPort);
            Console.WriteLine("started");
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// 每个门店：IssO2O 初始化、会员云参数读取；失败只记日志
        /// </summary>
        public static void InitShops()
        {
            DataTable dt = ConfigBll.SelectCfg();
            foreach (DataRow dr in dt.Rows)
            {
                string shopId = dr["shop_id"].ToString();
                try
                {
                    BLL.Isso2oInit(dr);
                }
                catch (Exception ex)
                {
                    GLog.WriteLog(shopId, "Isso2oInit: " + ex.Message);
                }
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
