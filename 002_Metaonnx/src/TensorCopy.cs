/*
 * Holds a protobuf message pairing two optional TensorRef sub-messages, one labelled destination
 * and one labelled source. A null reference means the field is absent, and every operation checks
 * for null before touching a sub-message. Copying deep-clones both sub-messages, while merging and
 * parsing fold data into existing sub-messages instead of replacing them. Unrecognised tags are
 * kept and written back out.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Metaonnx {

  #region Messages
  public sealed partial class TensorCopy : pb::IMessage<TensorCopy>
      , pb::IBufferMessage
  {
    /// <summary>
    /// The parser creates instances through the parameterless constructor, so both sub-message
    /// fields start null until InternalMergeFrom reads their tags.
    /// </summary>
    private static readonly pb::MessageParser<TensorCopy> _parser = new pb::MessageParser<TensorCopy>(() => new TensorCopy());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<TensorCopy> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Looks the descriptor up by its position in the generated reflection class's message list,
      // so this index has to match that list.
      get { return global::Metaonnx.MetaGraphReflection.Descriptor.MessageTypes[7]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TensorCopy() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TensorCopy(TensorCopy other) : this() {
      // Clone gives the copy its own TensorRef instances, so changing a sub-message of one message
      // doesn't affect the other. A null field stays null.
      destTensor_ = other.destTensor_ != null ? other.destTensor_.Clone() : null;
      srcTensor_ = other.srcTensor_ != null ? other.srcTensor_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TensorCopy Clone() {
      return new TensorCopy(this);
    }

    /// <summary>Field number for the "dest_tensor" field.</summary>
    public const int DestTensorFieldNumber = 1;
    /// <summary>
    /// There is no Has property here; presence is just this field being non-null.
    /// </summary>
    private global::Metaonnx.TensorRef destTensor_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Metaonnx.TensorRef DestTensor {
      get { return destTensor_; }
      set {
        // Stores the given reference as is, without copying and without a null check. Later
        // changes to that TensorRef show through this message, and assigning null clears the
        // field.
        destTensor_ = value;
      }
    }

    /// <summary>Field number for the "src_tensor" field.</summary>
    public const int SrcTensorFieldNumber = 2;
    private global::Metaonnx.TensorRef srcTensor_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Metaonnx.TensorRef SrcTensor {
      get { return srcTensor_; }
      set {
        srcTensor_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as TensorCopy);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(TensorCopy other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two nulls as equal and a null against a non-null as unequal.
      // Otherwise it defers to TensorRef.Equals, so two messages both lacking a destination
      // compare equal.
      if (!object.Equals(DestTensor, other.DestTensor)) return false;
      if (!object.Equals(SrcTensor, other.SrcTensor)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Absent sub-messages contribute nothing. An empty TensorCopy hashes to 1 unless it carries
      // unknown fields.
      if (destTensor_ != null) hash ^= DestTensor.GetHashCode();
      if (srcTensor_ != null) hash ^= SrcTensor.GetHashCode();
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
      if (destTensor_ != null) {
        // Tag 10 is field 1 and tag 18 is field 2, both length-delimited. WriteMessage writes the
        // sub-message's size before its body.
        output.WriteRawTag(10);
        output.WriteMessage(DestTensor);
      }
      if (srcTensor_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(SrcTensor);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (destTensor_ != null) {
        // ComputeMessageSize includes the length prefix. For example, a TensorRef encoding to 5
        // bytes costs 1 tag byte, 1 length byte and 5 body bytes, so 7 in total.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(DestTensor);
      }
      if (srcTensor_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SrcTensor);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(TensorCopy other) {
      if (other == null) {
        return;
      }
      // A sub-message present in other is merged field by field into this one, creating an empty
      // TensorRef first if needed. A sub-message absent in other leaves this one's untouched.
      if (other.destTensor_ != null) {
        if (destTensor_ == null) {
          DestTensor = new global::Metaonnx.TensorRef();
        }
        DestTensor.MergeFrom(other.DestTensor);
      }
      if (other.srcTensor_ != null) {
        if (srcTensor_ == null) {
          SrcTensor = new global::Metaonnx.TensorRef();
        }
        SrcTensor.MergeFrom(other.SrcTensor);
      }
      // Unknown fields from both messages are combined, with this message's set created if it was
      // null.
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
      // The low three bits of a tag are the wire type, and 4 marks the end of a group.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // A field repeated in the stream merges into the TensorRef already built, rather than
            // replacing it. This matches MergeFrom(TensorCopy).
            if (destTensor_ == null) {
              DestTensor = new global::Metaonnx.TensorRef();
            }
            input.ReadMessage(DestTensor);
            break;
          }
          case 18: {
            if (srcTensor_ == null) {
              SrcTensor = new global::Metaonnx.TensorRef();
            }
            input.ReadMessage(SrcTensor);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
