using Newtonsoft.Json.Linq;

namespace JALVINO.Client
{
    /// <summary>
    /// 客户端进程中的服务容器
    /// </summary>
    public interface IClientServiceContainer
    {  
        /// <summary>
        /// 获取服务器运行结果，传入待执行的接口名、方法名、参数
        /// 
        /// 注意：为了跨语言考虑，这里只接受预先定义好的回叫方法、方法的参数类型也受限制
        /// </summary>
        /// <param name="interfaceName"></param>
        /// <param name="methodName"></param>
        /// <param name="pars"></param>
        /// <returns></returns>
        object GetServiceResult(string interfaceName, string methodName, params JToken[] pars);

        /// <summary>
        /// 连接测试，判断服务器是否在线
        /// </summary>
        /// <returns></returns>
        bool CheckServerOnline();
    }
}
