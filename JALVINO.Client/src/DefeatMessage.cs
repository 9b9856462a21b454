// Generated code of defeat.proto, in the shape protobuf-csharp-port gives it, with only the members the
// client calls and what parsing needs:
//   message DefeatMessage {
//     enum Type { HeartBeat = 0; CallMessage = 1; BackMessage = 2; Ban = 3; }
//     required Type type = 1;
//     optional CallMessage callMessage = 2;
//     optional BackMessage backMessage = 3;
//   }
//   message CallMessage { optional string content = 1; }
//   message BackMessage { optional string content = 1; }
using pb = global::Google.ProtocolBuffers;

namespace JALVINO.Client.Protobuf
{
    public sealed partial class DefeatMessage : pb::IMessageLite
    {
        public static class Types
        {
            public enum Type
            {
                HeartBeat = 0,
                CallMessage = 1,
                BackMessage = 2,
                Ban = 3,
            }
        }

        /// <summary>
        /// Each has flag records whether its field was set; an unset field is left out of both
        /// SerializedSize and WriteTo.
        /// </summary>
        private bool hasType;
        /// <summary>
        /// An unset type reads as HeartBeat, the enum's zero value.
        /// </summary>
        private Types.Type type_ = Types.Type.HeartBeat;
        public Types.Type Type
        {
            get { return type_; }
        }

        private bool hasCallMessage;
        private CallMessage callMessage_;
        public CallMessage CallMessage
        {
            // An unset or null sub-message reads as the shared empty default instance, so this
            // getter never returns null.
            get { return callMessage_ ?? CallMessage.DefaultInstance; }
        }

        private bool hasBackMessage;
        private BackMessage backMessage_;
        public BackMessage BackMessage
        {
            get { return backMessage_ ?? BackMessage.DefaultInstance; }
        }

        /// <summary>
        /// Adds the tag, length and value bytes of each set field as WriteTo encodes them; a
        /// message with nothing set has size 0.
        /// </summary>
        public int SerializedSize
        {
            get
            {
                int size = 0;
                if (hasType) size += pb::CodedOutputStream.ComputeEnumSize(1, (int)Type);
                if (hasCallMessage) size += pb::CodedOutputStream.ComputeMessageSize(2, CallMessage);
                if (hasBackMessage) size += pb::CodedOutputStream.ComputeMessageSize(3, BackMessage);
                return size;
            }
        }

        public void WriteTo(pb::CodedOutputStream output)
        {
            // Fields go out in field-number order, 1 to 3.
            if (hasType) output.WriteEnum(1, "type", (int)Type, Type);
            if (hasCallMessage) output.WriteMessage(2, "callMessage", CallMessage);
            if (hasBackMessage) output.WriteMessage(3, "backMessage", BackMessage);
        }

        /// <summary>
        /// Parses exactly length bytes starting at offset; ProtobufReceiveFilter passes the frame
        /// body that follows its length prefix.
        /// </summary>
        public static DefeatMessage ParseFrom(byte[] data, int offset, int length)
        {
            return CreateBuilder().MergeFrom(pb::CodedInputStream.CreateInstance(data, offset, length)).Build();
        }

        public static Builder CreateBuilder()
        {
            return new Builder();
        }

        public sealed partial class Builder : pb::IBuilderLite
        {
            /// <summary>
            /// The builder fills this one object, and Build returns that same object, so setters
            /// called after Build still change the built message.
            /// </summary>
            private readonly DefeatMessage result = new DefeatMessage();

            public Builder SetType(Types.Type value)
            {
                result.hasType = true;
                result.type_ = value;
                return this;
            }

            public Builder SetCallMessage(CallMessage value)
            {
                result.hasCallMessage = true;
                result.callMessage_ = value;
                return this;
            }

            public Builder SetBackMessage(BackMessage value)
            {
                result.hasBackMessage = true;
                result.backMessage_ = value;
                return this;
            }

            public DefeatMessage Build()
            {
                return result;
            }

            /// <summary>
            /// Reads tags until ReadTag reports the end of input; a field that appears twice keeps
            /// its last value.
            /// </summary>
            public Builder MergeFrom(pb::CodedInputStream input)
            {
                uint tag;
                string field_name;
                while (input.ReadTag(out tag, out field_name))
                {
                    switch (tag)
                    {
                        // Tag 8 is field 1 with wire type 0 (varint): (1 << 3) | 0.
                        case 8:
                            {
                                int rawValue = 0;
                                // A number outside 0 to 3 is still cast and stored, giving a Type
                                // with no named value.
                                input.ReadEnum(ref rawValue);
                                SetType((Types.Type)rawValue);
                                break;
                            }
                        // Tag 18 is field 2 with wire type 2 (length-delimited): (2 << 3) | 2.
                        case 18:
                            {
                                // The sub-message is parsed by its own builder from the
                                // length-delimited bytes, then stored whole.
                                CallMessage.Builder subBuilder = CallMessage.CreateBuilder();
                                input.ReadMessage(subBuilder);
                                SetCallMessage(subBuilder.Build());
                                break;
                            }
                        // Tag 26 is field 3 with wire type 2: (3 << 3) | 2.
                        case 26:
                            {
                                BackMessage.Builder subBuilder = BackMessage.CreateBuilder();
                                input.ReadMessage(subBuilder);
                                SetBackMessage(subBuilder.Build());
                                break;
                            }
                        default:
                            // Unknown tags are skipped, so extra fields from a sender do not stop
                            // parsing.
                            input.SkipField();
                            break;
                    }
                }
                return this;
            }

            /// <summary>
            /// Lets code that holds only an IBuilderLite merge input into this builder.
            /// </summary>
            pb::IBuilderLite pb::IBuilderLite.WeakMergeFrom(pb::CodedInputStream input)
            {
                return MergeFrom(input);
            }
        }
    }

    public sealed partial class CallMessage : pb::IMessageLite
    {
        /// <summary>
        /// Shared instance returned for an unset callMessage; nothing here ever sets its content,
        /// so its Content reads as an empty string.
        /// </summary>
        private static readonly CallMessage defaultInstance = new CallMessage();
        public static CallMessage DefaultInstance
        {
            get { return defaultInstance; }
        }

        private bool hasContent;
        /// <summary>
        /// Content starts as an empty string, never null, and SetContent also maps null to empty.
        /// </summary>
        private string content_ = "";
        public string Content
        {
            get { return content_; }
        }

        public int SerializedSize
        {
            // An unset content adds nothing, while a set empty string still costs 2 bytes: one tag
            // byte and one zero length byte.
            get { return hasContent ? pb::CodedOutputStream.ComputeStringSize(1, Content) : 0; }
        }

        public void WriteTo(pb::CodedOutputStream output)
        {
            if (hasContent) output.WriteString(1, "content", Content);
        }

        public static Builder CreateBuilder()
        {
            return new Builder();
        }

        public sealed partial class Builder : pb::IBuilderLite
        {
            /// <summary>
            /// As in DefeatMessage's builder, Build hands out this same object.
            /// </summary>
            private readonly CallMessage result = new CallMessage();

            public Builder SetContent(string value)
            {
                result.hasContent = true;
                result.content_ = value ?? "";
                return this;
            }

            public CallMessage Build()
            {
                return result;
            }

            public Builder MergeFrom(pb::CodedInputStream input)
            {
                uint tag;
                string field_name;
                while (input.ReadTag(out tag, out field_name))
                {
                    switch (tag)
                    {
                        // Tag 10 is field 1 with wire type 2: (1 << 3) | 2.
                        case 10:
                            // Reading straight into the field bypasses SetContent, so the next
                            // line sets hasContent by hand.
                            input.ReadString(ref result.content_);
                            result.hasContent = true;
                            break;
                        default:
                            input.SkipField();
                            break;
                    }
                }
                return this;
            }

            pb::IBuilderLite pb::IBuilderLite.WeakMergeFrom(pb::CodedInputStream input)
            {
                return MergeFrom(input);
            }
        }
    }

    public sealed partial class BackMessage : pb::IMessageLite
    {
        /// <summary>
        /// Same layout as CallMessage; DefeatMessage carries this type under field 3 instead of 2.
        /// </summary>
        private static readonly BackMessage defaultInstance = new BackMessage();
        public static BackMessage DefaultInstance
        {
            get { return defaultInstance; }
        }

        private bool hasContent;
        private string content_ = "";
        public string Content
        {
            get { return content_; }
        }

        public int SerializedSize
        {
            get { return hasContent ? pb::CodedOutputStream.ComputeStringSize(1, Content) : 0; }
        }

        public void WriteTo(pb::CodedOutputStream output)
        {
            if (hasContent) output.WriteString(1, "content", Content);
        }

        public static Builder CreateBuilder()
        {
            return new Builder();
        }

        public sealed partial class Builder : pb::IBuilderLite
        {
            private readonly BackMessage result = new BackMessage();

            public Builder SetContent(string value)
            {
                result.hasContent = true;
                result.content_ = value ?? "";
                return this;
            }

            public BackMessage Build()
            {
                return result;
            }

            public Builder MergeFrom(pb::CodedInputStream input)
            {
                uint tag;
                string field_name;
                while (input.ReadTag(out tag, out field_name))
                {
                    switch (tag)
                    {
                        // Tag 10 again: content is field 1, length-delimited.
                        case 10:
                            input.ReadString(ref result.content_);
                            result.hasContent = true;
                            break;
                        default:
                            input.SkipField();
                            break;
                    }
                }
                return this;
            }

            pb::IBuilderLite pb::IBuilderLite.WeakMergeFrom(pb::CodedInputStream input)
            {
                return MergeFrom(input);
            }
        }
    }
}
