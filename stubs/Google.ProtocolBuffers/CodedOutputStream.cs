// Stand-in for protobuf-csharp-port's Google.ProtocolBuffers.CodedOutputStream (not served): the members the
// JALVINO client and its messages call; the wire encoding is done by the served Google.Protobuf.
using System.IO;
using WireType = Google.Protobuf.WireFormat.WireType;

namespace Google.ProtocolBuffers
{
    public sealed class CodedOutputStream
    {
        private readonly Google.Protobuf.CodedOutputStream output;

        private CodedOutputStream(Stream stream)
        {
            output = new Google.Protobuf.CodedOutputStream(stream, true);
        }

        public static CodedOutputStream CreateInstance(Stream output)
        {
            return new CodedOutputStream(output);
        }

        /// <summary>The message with a varint length prefix and no field tag.</summary>
        public void WriteMessageNoTag(IMessageLite value)
        {
            output.WriteLength(value.SerializedSize);
            value.WriteTo(this);
        }

        public void WriteMessage(int fieldNumber, string fieldName, IMessageLite value)
        {
            output.WriteTag(fieldNumber, WireType.LengthDelimited);
            WriteMessageNoTag(value);
        }

        public void WriteEnum(int fieldNumber, string fieldName, int value, object rawValue)
        {
            output.WriteTag(fieldNumber, WireType.Varint);
            output.WriteEnum(value);
        }

        public void WriteString(int fieldNumber, string fieldName, string value)
        {
            output.WriteTag(fieldNumber, WireType.LengthDelimited);
            output.WriteString(value);
        }

        public void Flush()
        {
            output.Flush();
        }

        public static int ComputeMessageSize(int fieldNumber, IMessageLite value)
        {
            int size = value.SerializedSize;
            return Google.Protobuf.CodedOutputStream.ComputeTagSize(fieldNumber) + Google.Protobuf.CodedOutputStream.ComputeLengthSize(size) + size;
        }

        public static int ComputeEnumSize(int fieldNumber, int value)
        {
            return Google.Protobuf.CodedOutputStream.ComputeTagSize(fieldNumber) + Google.Protobuf.CodedOutputStream.ComputeEnumSize(value);
        }

        public static int ComputeStringSize(int fieldNumber, string value)
        {
            return Google.Protobuf.CodedOutputStream.ComputeTagSize(fieldNumber) + Google.Protobuf.CodedOutputStream.ComputeStringSize(value);
        }
    }
}
