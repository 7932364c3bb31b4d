/*
 * Holds a protobuf message that pairs two strings, DestTensor (field 1) and SrcTensor (field 2),
 * and implements its copy, equality, hashing, sizing, binary writing and parsing. Both strings use
 * implicit presence: the empty default is never written, hashed or merged, so an empty value
 * cannot be told apart from an absent one. Writing goes from WriteTo through the library into
 * InternalWriteTo, and CalculateSize has to predict that output byte for byte. Reading goes from
 * MergeFrom(CodedInputStream) into InternalMergeFrom. Fields the parser does not recognize are
 * held in _unknownFields and written back after the known ones.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Metaonnx {

  #region Messages
  public sealed partial class TensorRename : pb::IMessage<TensorRename>
      , pb::IBufferMessage
  {
    /// <summary>
    /// One shared parser; its factory creates a fresh, empty message for every parse.
    /// </summary>
    private static readonly pb::MessageParser<TensorRename> _parser = new pb::MessageParser<TensorRename>(() => new TensorRename());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<TensorRename> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // The descriptor sits at position 8 of MetaGraphReflection's message list, so this index
      // must stay aligned with that list.
      get { return global::Metaonnx.MetaGraphReflection.Descriptor.MessageTypes[8]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TensorRename() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TensorRename(TensorRename other) : this() {
      // Sharing the string references is enough because strings are immutable. This message has no
      // presence bits to copy.
      destTensor_ = other.destTensor_;
      srcTensor_ = other.srcTensor_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TensorRename Clone() {
      return new TensorRename(this);
    }

    /// <summary>Field number for the "dest_tensor" field.</summary>
    public const int DestTensorFieldNumber = 1;
    /// <summary>
    /// Defaults to empty and the setter rejects null, so the Length checks below need no null test.
    /// </summary>
    private string destTensor_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string DestTensor {
      get { return destTensor_; }
      set {
        // Null throws ArgumentNullException; assign an empty string to clear the field.
        destTensor_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "src_tensor" field.</summary>
    public const int SrcTensorFieldNumber = 2;
    private string srcTensor_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string SrcTensor {
      get { return srcTensor_; }
      set {
        // Same rule as DestTensor: null is rejected and empty means unset.
        srcTensor_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as TensorRename);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(TensorRename other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // The string operator compares ordinally. The unknown fields must also match for the
      // messages to count as equal.
      if (DestTensor != other.DestTensor) return false;
      if (SrcTensor != other.SrcTensor) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Empty strings add nothing, so messages that Equals reports as equal hash alike. If both
      // strings are the same, their hashes cancel, leaving 1 before the unknown fields are mixed
      // in.
      if (DestTensor.Length != 0) hash ^= DestTensor.GetHashCode();
      if (SrcTensor.Length != 0) hash ^= SrcTensor.GetHashCode();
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
      if (DestTensor.Length != 0) {
        // Tag 10 is (1 << 3) | 2, which marks field 1 as a length-delimited string.
        output.WriteRawTag(10);
        output.WriteString(DestTensor);
      }
      if (SrcTensor.Length != 0) {
        // Tag 18 is (2 << 3) | 2, which marks field 2 as a length-delimited string. Fields are
        // written in field-number order.
        output.WriteRawTag(18);
        output.WriteString(SrcTensor);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (DestTensor.Length != 0) {
        // One tag byte, then the length varint, then the UTF-8 bytes. A 200-byte DestTensor costs
        // 1 + 2 + 200 = 203, because lengths above 127 need two varint bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DestTensor);
      }
      if (SrcTensor.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SrcTensor);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(TensorRename other) {
      if (other == null) {
        return;
      }
      // Only non-empty strings overwrite, so a merge cannot reset a field to empty.
      if (other.DestTensor.Length != 0) {
        DestTensor = other.DestTensor;
      }
      if (other.SrcTensor.Length != 0) {
        SrcTensor = other.SrcTensor;
      }
      // Unknown fields from both sides are combined rather than replaced.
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
      // Reads tags until ReadTag returns 0 at the end of the input or of the current limit.
      while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      // A field that repeats in the stream overwrites the earlier value, so the last one wins.
      // Unmatched tags, including these field numbers with another wire type, go to the unknown
      // fields.
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            DestTensor = input.ReadString();
            break;
          }
          case 18: {
            // Goes through the setter, so a parsed string obeys the same non-null rule.
            SrcTensor = input.ReadString();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
