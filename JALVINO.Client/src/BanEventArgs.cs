/*
 * Event data for a ban; Program.Link's ClientBanned handler logs ClientAddress.
 */
using System;

namespace JALVINO.Client
{
    /// <summary>
    /// 被踢出事件参数：用相同账号登录的新客户端地址
    /// </summary>
    public class BanEventArgs : EventArgs
    {
        public BanEventArgs(string clientAddress)
        {
            ClientAddress = clientAddress;
        }

        public string ClientAddress { get; private set; }
    }
}
