/*
 * Wraps one parsed DefeatMessage as the package handed on by the receive filter; Type is read
 * straight from the body, so callers can branch without opening the message.
 */
using JALVINO.Client.Protobuf;
using SuperSocket.ProtoBase;

namespace JALVINO.Client
{
    /// <summary>
    /// 收到的一帧：消息类型与消息体
    /// </summary>
    public class ProtobufPackageInfo : IPackageInfo
    {
        public ProtobufPackageInfo(DefeatMessage body)
        {
            Body = body;
        }

        public DefeatMessage.Types.Type Type
        {
            get { return Body.Type; }
        }

        public DefeatMessage Body { get; private set; }
    }
}
