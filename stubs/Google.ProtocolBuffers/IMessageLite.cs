// Stand-in for protobuf-csharp-port's IMessageLite and IBuilderLite (Google.ProtocolBuffers is not served):
// only what the JALVINO client's messages need to write and read themselves.
namespace Google.ProtocolBuffers
{
    /// <summary>A message that can size and write itself.</summary>
    public interface IMessageLite
    {
        int SerializedSize { get; }

        void WriteTo(CodedOutputStream output);
    }

    /// <summary>A builder that can merge the fields read from a stream into its message.</summary>
    public interface IBuilderLite
    {
        IBuilderLite WeakMergeFrom(CodedInputStream input);
    }
}
