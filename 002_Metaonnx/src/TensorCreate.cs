/*
 * Holds a Protocol Buffers message that describes creating a tensor: a destination reference, a
 * data-type string, literal dimensions, a fill mode and a scalar fill value. Parsing goes from
 * Parser through MergeFrom(CodedInputStream) into InternalMergeFrom, which dispatches on each wire
 * tag. Writing goes from WriteTo into InternalWriteTo. CalculateSize must apply the same field
 * conditions as InternalWriteTo so that sizes and length prefixes agree. Fields left at their
 * proto3 defaults are skipped on output, and tags this class does not handle are kept in
 * _unknownFields so they are written back out.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Metaonnx {

#region Messages
public sealed class TensorCreate : pb::IMessage<TensorCreate>
    , pb::IBufferMessage
{
  /// <summary>
  /// The factory builds an empty instance, which the parser then fills by merging input into it.
  /// </summary>
  private static readonly pb::MessageParser<TensorCreate> _parser = new pb::MessageParser<TensorCreate>(() => new TensorCreate());
  /// <summary>
  /// Stays null until an unhandled tag is read or merged in; whatever it holds is re-emitted after
  /// the known fields on write.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pb::MessageParser<TensorCreate> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Index 11 selects this message's descriptor from the reflection class's message list, so it
    // must match the declaration order there.
    get { return global::Metaonnx.MetaGraphReflection.Descriptor.MessageTypes[11]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public TensorCreate() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public TensorCreate(TensorCreate other) : this() {
    // Sub-messages are cloned rather than shared, so later edits to the copy leave the source
    // untouched; a null source stays null.
    destTensor_ = other.destTensor_ != null ? other.destTensor_.Clone() : null;
    dtype_ = other.dtype_;
    // The repeated field is cloned into a new list of its own, so appending to one list never
    // changes the other.
    dimsLiteral_ = other.dimsLiteral_.Clone();
    fill_ = other.fill_;
    value_ = other.value_ != null ? other.value_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public TensorCreate Clone() {
    return new TensorCreate(this);
  }

  /// <summary>Field number for the "dest_tensor" field.</summary>
  public const int DestTensorFieldNumber = 1;
  private global::Metaonnx.TensorRef destTensor_;
  /// <summary>
  /// destination of created tensor
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public global::Metaonnx.TensorRef DestTensor {
    get { return destTensor_; }
    set {
      destTensor_ = value;
    }
  }

  /// <summary>Field number for the "dtype" field.</summary>
  public const int DtypeFieldNumber = 2;
  /// <summary>
  /// The empty string is the proto3 default and counts as unset, so an empty Dtype is never
  /// written.
  /// </summary>
  private string dtype_ = "";
  /// <summary>
  /// data type of created tensor
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public string Dtype {
    get { return dtype_; }
    set {
      // A null assignment is rejected by CheckNotNull, which throws; use "" to clear the field.
      dtype_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "dims_literal" field.</summary>
  public const int DimsLiteralFieldNumber = 3;
  /// <summary>
  /// Tag 26 is field 3 with wire type 2, so the list is written packed, as one length-delimited
  /// block.
  /// </summary>
  private static readonly pb::FieldCodec<long> _repeated_dimsLiteral_codec
      = pb::FieldCodec.ForInt64(26);
  /// <summary>
  /// The list is readonly and has no setter, so callers change it in place; MergeFrom appends to
  /// it.
  /// </summary>
  private readonly pbc::RepeatedField<long> dimsLiteral_ = new pbc::RepeatedField<long>();
  /// <summary>
  /// literal dims, if tensor stores dims as scalar
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public pbc::RepeatedField<long> DimsLiteral {
    get { return dimsLiteral_; }
  }

  /// <summary>Field number for the "fill" field.</summary>
  public const int FillFieldNumber = 4;
  /// <summary>
  /// Unspecified (0) is the default and counts as unset, so it is not serialized.
  /// </summary>
  private global::Metaonnx.TensorCreate.Types.Fill fill_ = global::Metaonnx.TensorCreate.Types.Fill.Unspecified;
  /// <summary>
  /// tensor content instantiation
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public global::Metaonnx.TensorCreate.Types.Fill Fill {
    get { return fill_; }
    set {
      fill_ = value;
    }
  }

  /// <summary>Field number for the "value" field.</summary>
  public const int ValueFieldNumber = 5;
  /// <summary>
  /// Null means the field is absent; the setter accepts null, which clears it.
  /// </summary>
  private global::Metaonnx.ScalarLiteral value_;
  /// <summary>
  /// value for fill (exactly one element)
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public global::Metaonnx.ScalarLiteral Value {
    get { return value_; }
    set {
      value_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as TensorCreate);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool Equals(TensorCreate other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // object.Equals returns true when both sub-messages are null and false when only one of them
    // is.
    if (!object.Equals(DestTensor, other.DestTensor)) return false;
    if (Dtype != other.Dtype) return false;
    // The lists are compared element by element, so order matters: [2,3] is not equal to [3,2].
    if(!dimsLiteral_.Equals(other.dimsLiteral_)) return false;
    if (Fill != other.Fill) return false;
    if (!object.Equals(Value, other.Value)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override int GetHashCode() {
    // Field hashes are XORed together, and fields at their defaults are skipped, apart from the
    // repeated list, whose hash is always mixed in.
    int hash = 1;
    if (destTensor_ != null) hash ^= DestTensor.GetHashCode();
    if (Dtype.Length != 0) hash ^= Dtype.GetHashCode();
    hash ^= dimsLiteral_.GetHashCode();
    if (Fill != global::Metaonnx.TensorCreate.Types.Fill.Unspecified) hash ^= Fill.GetHashCode();
    if (value_ != null) hash ^= Value.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override string ToString() {
    // Produces a JSON rendering meant for diagnostics.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    // WriteRawMessage passes control to InternalWriteTo below.
    output.WriteRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Each field is written only when it is non-default, in field-number order; tag 10 is field 1
    // with wire type 2, a length-delimited message.
    if (destTensor_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(DestTensor);
    }
    if (Dtype.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(Dtype);
    }
    // An empty list writes nothing at all.
    dimsLiteral_.WriteTo(ref output, _repeated_dimsLiteral_codec);
    if (Fill != global::Metaonnx.TensorCreate.Types.Fill.Unspecified) {
      // Tag 32 is field 4 as a varint, and the enum is written as its integer value.
      output.WriteRawTag(32);
      output.WriteEnum((int) Fill);
    }
    if (value_ != null) {
      output.WriteRawTag(42);
      output.WriteMessage(Value);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int CalculateSize() {
    // Each "1 +" counts the single tag byte of a field, and each condition mirrors one in
    // InternalWriteTo.
    int size = 0;
    if (destTensor_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(DestTensor);
    }
    if (Dtype.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Dtype);
    }
    size += dimsLiteral_.CalculateSize(_repeated_dimsLiteral_codec);
    if (Fill != global::Metaonnx.TensorCreate.Types.Fill.Unspecified) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Fill);
    }
    if (value_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Value);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(TensorCreate other) {
    // Merging from null leaves this message unchanged.
    if (other == null) {
      return;
    }
    // The sub-message is created only when needed and then merged field by field, not replaced
    // outright.
    if (other.destTensor_ != null) {
      if (destTensor_ == null) {
        DestTensor = new global::Metaonnx.TensorRef();
      }
      DestTensor.MergeFrom(other.DestTensor);
    }
    // A scalar is overwritten only when the other message's value is non-default, so an empty
    // Dtype there keeps this one's value.
    if (other.Dtype.Length != 0) {
      Dtype = other.Dtype;
    }
    // Entries are appended, not replaced: [2,3] merged with [4] gives [2,3,4].
    dimsLiteral_.Add(other.dimsLiteral_);
    if (other.Fill != global::Metaonnx.TensorCreate.Types.Fill.Unspecified) {
      Fill = other.Fill;
    }
    if (other.value_ != null) {
      if (value_ == null) {
        Value = new global::Metaonnx.ScalarLiteral();
      }
      Value.MergeFrom(other.Value);
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the input or the current limit, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        // Tags not matched below are stored in _unknownFields, not dropped.
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // A second occurrence of field 1 merges into the existing reference instead of replacing
          // it.
          if (destTensor_ == null) {
            DestTensor = new global::Metaonnx.TensorRef();
          }
          input.ReadMessage(DestTensor);
          break;
        }
        case 18: {
          Dtype = input.ReadString();
          break;
        }
        // Both encodings of field 3 are accepted: 26 is a packed block and 24 is a single unpacked
        // varint.
        case 26:
        case 24: {
          dimsLiteral_.AddEntriesFrom(ref input, _repeated_dimsLiteral_codec);
          break;
        }
        case 32: {
          // The integer is cast without any range check, so a number outside the declared members
          // is kept as an undefined Fill value.
          Fill = (global::Metaonnx.TensorCreate.Types.Fill) input.ReadEnum();
          break;
        }
        case 42: {
          if (value_ == null) {
            Value = new global::Metaonnx.ScalarLiteral();
          }
          input.ReadMessage(Value);
          break;
        }
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the TensorCreate message type.</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static class Types {
    /// <summary>
    /// Unspecified is zero, the default, so a message whose Fill is left unset carries no fill tag
    /// on the wire.
    /// </summary>
    public enum Fill {
      [pbr::OriginalName("FILL_UNSPECIFIED")] Unspecified = 0,
      [pbr::OriginalName("ZEROS")] Zeros = 1,
      [pbr::OriginalName("ONES")] Ones = 2,
      [pbr::OriginalName("VALUE")] Value = 3,
    }

  }
  #endregion

}
#endregion

}

#endregion Designer generated code
