/*
 * Each call returns at most one frame. Through rest, it reports how many bytes of this call's
 * segment lie after that frame, and the caller must pass those bytes in again. Reset drops any
 * held bytes.
 */
using System;
using System.IO;
using JALVINO.Client.Protobuf;
using SuperSocket.ProtoBase;

namespace JALVINO.Client
{
    /// <summary>
    /// 接收过滤器：把收到的字节切成带 varint 长度前缀的帧，每帧解析为一个 DefeatMessage；
    /// 不足一帧的字节留到下次接收
    /// </summary>
    public class ProtobufReceiveFilter : IReceiveFilter<ProtobufPackageInfo>
    {
        private readonly MemoryStream pending = new MemoryStream();

        public ProtobufPackageInfo Filter(ArraySegment<byte> data, out int rest)
        {
            rest = 0;
            // Bytes from earlier calls that did not complete a frame stay in pending, and the new
            // bytes are appended after them.
            pending.Write(data.Array, data.Offset, data.Count);
            byte[] buffer = pending.GetBuffer();
            int count = (int)pending.Length, pos = 0, length = 0;
            // Decodes the varint length, 7 bits per byte with the low group first and the high bit
            // set on every byte but the last: bytes 0x96 0x01 give 0x16 + (1 << 7) = 150.
            for (int shift = 0; ; shift += 7)
            {
                if (pos >= count) return null;
                // At most five prefix bytes are accepted, for shifts 0 to 28.
                if (shift > 28) throw new InvalidDataException("帧长度前缀无效");
                byte b = buffer[pos++];
                length |= (b & 0x7F) << shift;
                if (b < 0x80) break;
            }
            // A fifth byte can set bit 31, which makes length negative.
            if (length < 0) throw new InvalidDataException("帧长度前缀无效");
            // When the body is incomplete, the call returns null with rest 0, and the bytes stay
            // in pending for the next call.
            if (count - pos < length) return null;
            DefeatMessage message = DefeatMessage.ParseFrom(buffer, pos, length);
            rest = count - pos - length;
            // This also drops the bytes after the frame, which the caller gets back through rest.
            pending.SetLength(0);
            return new ProtobufPackageInfo(message);
        }

        public void Reset()
        {
            pending.SetLength(0);
        }
    }
}
