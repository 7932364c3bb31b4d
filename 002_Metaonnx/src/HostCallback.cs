/*
 * Defines the HostCallback protocol buffer message, which carries a callback type, a callback
 * name, a list of ValueRef arguments and a list of key and ScalarLiteral metadata entries,
 * together with the nested MetadataEntry message. Output goes through WriteTo, which hands off to
 * InternalWriteTo. Input goes through the static Parser or MergeFrom(CodedInputStream), both of
 * which end in InternalMergeFrom. CalculateSize must count exactly the bytes that InternalWriteTo
 * emits. Scalars at their default value (CbUnspecified, the empty string) are neither written nor
 * hashed. Tags the switch doesn't recognize are kept in _unknownFields, so they survive a parse
 * followed by a write.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Metaonnx {

  #region Messages
  public sealed partial class HostCallback : pb::IMessage<HostCallback>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser whose factory builds an empty HostCallback for parsing to fill in, so each
    /// ParseFrom call ends in InternalMergeFrom below.
    /// </summary>
    private static readonly pb::MessageParser<HostCallback> _parser = new pb::MessageParser<HostCallback>(() => new HostCallback());
    /// <summary>
    /// Collects fields read with tags the switch in InternalMergeFrom doesn't handle; stays null
    /// until one is seen, which is why each use either checks for null or goes through
    /// UnknownFieldSet helpers that take it as is.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<HostCallback> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Looks the type up by its position in the file descriptor's list of message types, so index
      // 12 has to stay in step with where this message sits among that file's messages.
      get { return global::Metaonnx.MetaGraphReflection.Descriptor.MessageTypes[12]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public HostCallback() {
      // OnConstruction is a partial method; if no other part of the class gives it a body, the
      // call does nothing.
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public HostCallback(HostCallback other) : this() {
      // Strings are immutable, so sharing them is harmless, while both lists are cloned so that
      // adding to or removing from the copy leaves the original's lists unchanged.
      callbackType_ = other.callbackType_;
      callbackName_ = other.callbackName_;
      args_ = other.args_.Clone();
      metadata_ = other.metadata_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public HostCallback Clone() {
      return new HostCallback(this);
    }

    /// <summary>Field number for the "callback_type" field.</summary>
    public const int CallbackTypeFieldNumber = 1;
    /// <summary>
    /// CbUnspecified is treated as absent: it is skipped when writing, sizing, hashing and merging.
    /// </summary>
    private global::Metaonnx.CallbackType callbackType_ = global::Metaonnx.CallbackType.CbUnspecified;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Metaonnx.CallbackType CallbackType {
      get { return callbackType_; }
      set {
        callbackType_ = value;
      }
    }

    /// <summary>Field number for the "callback_name" field.</summary>
    public const int CallbackNameFieldNumber = 2;
    private string callbackName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string CallbackName {
      get { return callbackName_; }
      set {
        // Null throws here, so clear the name with the empty string instead, which also makes it
        // count as unset on output.
        callbackName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "args" field.</summary>
    public const int ArgsFieldNumber = 3;
    /// <summary>
    /// 26 is the complete tag (field 3 shifted left by 3, or wire type 2 for length-delimited), and
    /// it must match the case 26 branch in InternalMergeFrom.
    /// </summary>
    private static readonly pb::FieldCodec<global::Metaonnx.ValueRef> _repeated_args_codec
        = pb::FieldCodec.ForMessage(26, global::Metaonnx.ValueRef.Parser);
    /// <summary>
    /// Readonly and exposed only through a getter, so callers change the contents of this one list
    /// rather than swapping in another.
    /// </summary>
    private readonly pbc::RepeatedField<global::Metaonnx.ValueRef> args_ = new pbc::RepeatedField<global::Metaonnx.ValueRef>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::Metaonnx.ValueRef> Args {
      get { return args_; }
    }

    /// <summary>Field number for the "metadata" field.</summary>
    public const int MetadataFieldNumber = 4;
    /// <summary>
    /// 34 is field 4 with wire type 2. Entries are a plain repeated message, so two entries with
    /// the same Key are both kept and both written, and nothing here removes duplicates.
    /// </summary>
    private static readonly pb::FieldCodec<global::Metaonnx.HostCallback.Types.MetadataEntry> _repeated_metadata_codec
        = pb::FieldCodec.ForMessage(34, global::Metaonnx.HostCallback.Types.MetadataEntry.Parser);
    private readonly pbc::RepeatedField<global::Metaonnx.HostCallback.Types.MetadataEntry> metadata_ = new pbc::RepeatedField<global::Metaonnx.HostCallback.Types.MetadataEntry>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::Metaonnx.HostCallback.Types.MetadataEntry> Metadata {
      get { return metadata_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as HostCallback);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(HostCallback other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // The lists compare element by element in order, and unknown fields take part too, so two
      // messages that differ only in unrecognized data are not equal.
      if (CallbackType != other.CallbackType) return false;
      if (CallbackName != other.CallbackName) return false;
      if(!args_.Equals(other.args_)) return false;
      if(!metadata_.Equals(other.metadata_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // XORs field hashes, skipping defaults the same way InternalWriteTo does; starting from 1
      // means a message with every field at its default and no unknown fields hashes to 1.
      if (CallbackType != global::Metaonnx.CallbackType.CbUnspecified) hash ^= CallbackType.GetHashCode();
      if (CallbackName.Length != 0) hash ^= CallbackName.GetHashCode();
      hash ^= args_.GetHashCode();
      hash ^= metadata_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Renders JSON text meant for logs and debugging, not the binary wire form.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // The stream calls back into InternalWriteTo below.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Fields go out in ascending field-number order, followed by any unknown fields, and every
      // tag fits in one byte because each field number here is below 16. Example: an enum value of
      // 2 writes byte 8 then byte 2.
      if (CallbackType != global::Metaonnx.CallbackType.CbUnspecified) {
        output.WriteRawTag(8);
        output.WriteEnum((int) CallbackType);
      }
      if (CallbackName.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(CallbackName);
      }
      // Writes one tag-26 record per element; an empty list writes nothing.
      args_.WriteTo(ref output, _repeated_args_codec);
      metadata_.WriteTo(ref output, _repeated_metadata_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      // The conditions here must mirror InternalWriteTo exactly, because an enclosing message
      // length-prefixes this one with this count. Example: CallbackName "ab" adds 1 tag byte, 1
      // length byte and 2 data bytes, for a total of 4.
      if (CallbackType != global::Metaonnx.CallbackType.CbUnspecified) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) CallbackType);
      }
      if (CallbackName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(CallbackName);
      }
      size += args_.CalculateSize(_repeated_args_codec);
      size += metadata_.CalculateSize(_repeated_metadata_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(HostCallback other) {
      // Merging from null leaves this message unchanged.
      if (other == null) {
        return;
      }
      // Scalars are copied only when set in other, so a merge can never reset CallbackType to
      // CbUnspecified or CallbackName to empty; to clear them, assign directly.
      if (other.CallbackType != global::Metaonnx.CallbackType.CbUnspecified) {
        CallbackType = other.CallbackType;
      }
      if (other.CallbackName.Length != 0) {
        CallbackName = other.CallbackName;
      }
      // Lists are appended to, not replaced: merging a message with 2 args into one with 3 leaves
      // 5.
      args_.Add(other.args_);
      metadata_.Add(other.metadata_);
      // Unknown fields from both messages are combined rather than one replacing the other.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Adds what it reads to the current contents rather than starting fresh; the stream calls
      // back into InternalMergeFrom.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of this message's length-limited bytes, which
      // ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      // The low three bits of a tag are the wire type, and 4 marks the end of a group, which the
      // enclosing reader deals with.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Unknown tags, including a known field number arriving with an unexpected wire type,
            // are stored rather than dropped, so InternalWriteTo writes them out again.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // The cast doesn't check the number against the enum's members, so values this code
            // doesn't name are kept as they are; if tag 8 appears twice, the last one wins.
            CallbackType = (global::Metaonnx.CallbackType) input.ReadEnum();
            break;
          }
          case 18: {
            CallbackName = input.ReadString();
            break;
          }
          case 26: {
            // Each record adds elements, and records for the same list may be scattered through
            // the input.
            args_.AddEntriesFrom(ref input, _repeated_args_codec);
            break;
          }
          case 34: {
            // Each tag-34 record is parsed with MetadataEntry.Parser and appended, so duplicates
            // and order are kept as read.
            metadata_.AddEntriesFrom(ref input, _repeated_metadata_codec);
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the HostCallback message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static partial class Types {
      public sealed partial class MetadataEntry : pb::IMessage<MetadataEntry>
          , pb::IBufferMessage
      {
        /// <summary>
        /// Used through the metadata codec to build each entry read from a tag-34 record.
        /// </summary>
        private static readonly pb::MessageParser<MetadataEntry> _parser = new pb::MessageParser<MetadataEntry>(() => new MetadataEntry());
        private pb::UnknownFieldSet _unknownFields;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pb::MessageParser<MetadataEntry> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pbr::MessageDescriptor Descriptor {
          // Resolved as the first nested type of HostCallback's descriptor rather than from the
          // file's top-level list.
          get { return global::Metaonnx.HostCallback.Descriptor.NestedTypes[0]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public MetadataEntry() {
          OnConstruction();
        }

        partial void OnConstruction();

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public MetadataEntry(MetadataEntry other) : this() {
          key_ = other.key_;
          // Value is a message, so the copy gets its own clone, and null stays null because null
          // is how an absent value is represented.
          value_ = other.value_ != null ? other.value_.Clone() : null;
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public MetadataEntry Clone() {
          return new MetadataEntry(this);
        }

        /// <summary>Field number for the "key" field.</summary>
        public const int KeyFieldNumber = 1;
        private string key_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public string Key {
          get { return key_; }
          set {
            // Null throws; the empty string counts as unset and is not written.
            key_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Field number for the "value" field.</summary>
        public const int ValueFieldNumber = 2;
        /// <summary>
        /// Null means the field is absent; unlike Key, the setter accepts null, which clears it.
        /// </summary>
        private global::Metaonnx.ScalarLiteral value_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::Metaonnx.ScalarLiteral Value {
          get { return value_; }
          set {
            value_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other) {
          return Equals(other as MetadataEntry);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(MetadataEntry other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          if (Key != other.Key) return false;
          // object.Equals covers the null cases: two absent values are equal, and an absent value
          // never equals a present one.
          if (!object.Equals(Value, other.Value)) return false;
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode() {
          int hash = 1;
          if (Key.Length != 0) hash ^= Key.GetHashCode();
          // Checks the field rather than a length, because presence here means non-null.
          if (value_ != null) hash ^= Value.GetHashCode();
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override string ToString() {
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output) {
          output.WriteRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          if (Key.Length != 0) {
            // 10 is field 1 with wire type 2 for the key string. The value under tag 18 is written
            // whenever it is non-null, even if every field inside it is at its default.
            output.WriteRawTag(10);
            output.WriteString(Key);
          }
          if (value_ != null) {
            output.WriteRawTag(18);
            output.WriteMessage(Value);
          }
          if (_unknownFields != null) {
            _unknownFields.WriteTo(ref output);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize() {
          int size = 0;
          if (Key.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Key);
          }
          if (value_ != null) {
            // ComputeMessageSize already counts the nested message's length prefix, so only the 1
            // tag byte is added here.
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(Value);
          }
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(MetadataEntry other) {
          if (other == null) {
            return;
          }
          if (other.Key.Length != 0) {
            Key = other.Key;
          }
          // A present Value is merged into the existing one rather than replacing it, creating an
          // empty ScalarLiteral first if this entry has none.
          if (other.value_ != null) {
            if (value_ == null) {
              Value = new global::Metaonnx.ScalarLiteral();
            }
            Value.MergeFrom(other.Value);
          }
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input) {
          input.ReadRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
          uint tag;
          while ((tag = input.ReadTag()) != 0) {
          if ((tag & 7) == 4) {
            // Abort on any end group tag.
            return;
          }
          switch(tag) {
              default:
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                break;
              case 10: {
                Key = input.ReadString();
                break;
              }
              case 18: {
                // A second tag-18 record merges into the value built from the first one, matching
                // MergeFrom.
                if (value_ == null) {
                  Value = new global::Metaonnx.ScalarLiteral();
                }
                input.ReadMessage(Value);
                break;
              }
            }
          }
        }

      }

    }
    #endregion

  }

  #endregion

}

#endregion Designer generated code
