// Stand-in for protobuf-csharp-port's Google.ProtocolBuffers.CodedInputStream (not served): what the JALVINO
// client's messages need to parse themselves; the wire decoding is done by the served Google.Protobuf.
namespace Google.ProtocolBuffers
{
    public sealed class CodedInputStream
    {
        private readonly Google.Protobuf.CodedInputStream input;

        private CodedInputStream(byte[] buffer, int offset, int length)
        {
            input = new Google.Protobuf.CodedInputStream(buffer, offset, length);
        }

        public static CodedInputStream CreateInstance(byte[] buffer, int offset, int length)
        {
            return new CodedInputStream(buffer, offset, length);
        }

        /// <summary>False at the end of the input.</summary>
        public bool ReadTag(out uint fieldTag, out string fieldName)
        {
            fieldName = null;
            fieldTag = input.ReadTag();
            return fieldTag != 0;
        }

        public bool ReadEnum(ref int value)
        {
            value = input.ReadEnum();
            return true;
        }

        public bool ReadString(ref string value)
        {
            value = input.ReadString();
            return true;
        }

        /// <summary>A length-delimited message, merged into the builder.</summary>
        public void ReadMessage(IBuilderLite builder)
        {
            byte[] bytes = input.ReadBytes().ToByteArray();
            builder.WeakMergeFrom(CreateInstance(bytes, 0, bytes.Length));
        }

        public bool SkipField()
        {
            input.SkipLastField();
            return true;
        }
    }
}
