/*
 * Holds a small protobuf message that pairs a TensorRef in DestTensor with a SrcHost string, and
 * moves it to and from the protobuf binary wire format. Writing runs from WriteTo through
 * WriteRawMessage into InternalWriteTo, which emits only fields that hold a non-default value.
 * Reading runs from MergeFrom(CodedInputStream) through ReadRawMessage into InternalMergeFrom,
 * which acts on each tag it reads. CalculateSize must count exactly the bytes InternalWriteTo
 * emits. Fields the parser does not know are kept in _unknownFields, so they survive being read
 * and then written again.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Metaonnx {

  #region Messages
  public sealed partial class HostToTensor : pb::IMessage<HostToTensor>
      , pb::IBufferMessage
  {
    /// <summary>
    /// All callers of Parser share this one instance. Its factory gives each parse a new, empty
    /// HostToTensor to fill, so separate parses never share a result.
    /// </summary>
    private static readonly pb::MessageParser<HostToTensor> _parser = new pb::MessageParser<HostToTensor>(() => new HostToTensor());
    /// <summary>
    /// Stays null until a tag other than 10 or 18 is read or merged in. The null checks in
    /// GetHashCode, InternalWriteTo and CalculateSize then add nothing for a message without
    /// unknown fields.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<HostToTensor> Parser { get { return _parser; } }

    /// <summary>
    /// Finds this type's descriptor at position 6 in MetaGraphReflection's message list. ToString's
    /// JSON output reads field names through it, so that index must keep pointing at this message.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Metaonnx.MetaGraphReflection.Descriptor.MessageTypes[6]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public HostToTensor() {
      OnConstruction();
    }

    partial void OnConstruction();

    /// <summary>
    /// The TensorRef gets its own Clone, so changing the copy's DestTensor leaves this one alone.
    /// The string is shared because .NET strings cannot change. A null DestTensor stays null rather
    /// than becoming an empty TensorRef.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public HostToTensor(HostToTensor other) : this() {
      destTensor_ = other.destTensor_ != null ? other.destTensor_.Clone() : null;
      srcHost_ = other.srcHost_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public HostToTensor Clone() {
      return new HostToTensor(this);
    }

    /// <summary>Field number for the "dest_tensor" field.</summary>
    public const int DestTensorFieldNumber = 1;
    private global::Metaonnx.TensorRef destTensor_;
    /// <summary>
    /// Takes null without a check, and null means the field is absent. InternalWriteTo and
    /// CalculateSize then skip it, and Equals counts two nulls as equal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Metaonnx.TensorRef DestTensor {
      get { return destTensor_; }
      set {
        destTensor_ = value;
      }
    }

    /// <summary>Field number for the "src_host" field.</summary>
    public const int SrcHostFieldNumber = 2;
    private string srcHost_ = "";
    /// <summary>
    /// CheckNotNull throws ArgumentNullException on null, so the empty string is the only unset
    /// value. That lets the Length checks elsewhere run without a null test.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string SrcHost {
      get { return srcHost_; }
      set {
        srcHost_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as HostToTensor);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(HostToTensor other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(DestTensor, other.DestTensor)) return false;
      if (SrcHost != other.SrcHost) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// XORs the hashes of the set fields onto 1. An empty SrcHost and a null DestTensor add
    /// nothing, which agrees with Equals, because messages equal in those fields skip the same
    /// terms.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (destTensor_ != null) hash ^= DestTensor.GetHashCode();
      if (SrcHost.Length != 0) hash ^= SrcHost.GetHashCode();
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

    /// <summary>
    /// Each tag is (field number &lt;&lt; 3) | wire type 2, the length-delimited type. Field 1
    /// gives 8 | 2 = 10 and field 2 gives 16 | 2 = 18, which match the case labels in
    /// InternalMergeFrom.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (destTensor_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(DestTensor);
      }
      if (SrcHost.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(SrcHost);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    /// <summary>
    /// Each term adds one byte for the tag, since both tags fit in one varint byte, plus the
    /// length-prefixed payload. For SrcHost "abc" that is 1 + (1 + 3) = 5 bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (destTensor_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(DestTensor);
      }
      if (SrcHost.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SrcHost);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// A set DestTensor in other is merged field by field into ours, creating an empty one first if
    /// ours is null. A non-empty SrcHost replaces ours, and an empty one leaves ours as it is.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(HostToTensor other) {
      if (other == null) {
        return;
      }
      if (other.destTensor_ != null) {
        if (destTensor_ == null) {
          DestTensor = new global::Metaonnx.TensorRef();
        }
        DestTensor.MergeFrom(other.DestTensor);
      }
      if (other.SrcHost.Length != 0) {
        SrcHost = other.SrcHost;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    /// <summary>
    /// Reads until ReadTag returns 0 at the end of the input, and stops early on an end-group tag
    /// (wire type 4). A second tag 10 merges into the existing DestTensor instead of replacing it,
    /// while a second tag 18 overwrites SrcHost.
    /// </summary>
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
            if (destTensor_ == null) {
              DestTensor = new global::Metaonnx.TensorRef();
            }
            input.ReadMessage(DestTensor);
            break;
          }
          case 18: {
            SrcHost = input.ReadString();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
