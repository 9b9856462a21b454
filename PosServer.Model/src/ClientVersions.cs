using System;

namespace PosServer.Model
{
    /// <summary>
    /// There is no [DataContract], so Json.NET writes every public property. Version is text, and
    /// compared as text "1.10" sorts before "1.9".
    /// </summary>
    public class ClientVersions
    {
        /// <summary>
        /// 全局编码（如：POSSERVER) 
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 全局名称（如：POS后台程序) 
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 当前版本号
        /// </summary>
        public string Version{ get; set; }
        /// <summary>
        /// 下载地址
        /// </summary>
        public string URL { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        public string Message { get; set; }
    }

}
