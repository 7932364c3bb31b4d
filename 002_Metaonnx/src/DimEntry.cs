/*
 * Holds one dimension entry as a protobuf message: a DimType tag plus a "value" oneof that carries
 * either an unsigned Size or a string Expression, stored together in value_ and tracked by
 * valueCase_. Writing goes WriteTo, then WriteRawMessage, then InternalWriteTo, while reading goes
 * MergeFrom(CodedInputStream), then ReadRawMessage, then InternalMergeFrom, so both paths share
 * the same tag numbers (8, 16 and 26) and the same rule of skipping default values. Tags that are
 * not recognized are kept in _unknownFields, which is then copied, compared, hashed, sized and
 * written back out with the known fields.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Designer generated code

using System;
namespace Metaonnx {
  
  /// <summary>
  /// Dimension entry — corresponds to metaonnx.DimEntry.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public sealed partial class DimEntry : pb::IMessage<DimEntry>
      , pb::IBufferMessage
  {
    /// <summary>
    /// One shared parser for the type; it builds each new instance through the parameterless
    /// constructor before merging input into it.
    /// </summary>
    private static readonly pb::MessageParser<DimEntry> _parser = new pb::MessageParser<DimEntry>(() => new DimEntry());
    /// <summary>
    /// Stays null until a tag that is not recognized is parsed or merged in, so every reader of it
    /// checks for null first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<DimEntry> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up this message by its position, 13, in the MetaGraphReflection message list, so the
      // index must follow the order of the types declared there.
      get { return global::Metaonnx.MetaGraphReflection.Descriptor.MessageTypes[13]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public DimEntry() {
      // A partial hook; when no other part of the class gives it a body, the C# compiler drops the
      // call.
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public DimEntry(DimEntry other) : this() {
      // Copies Type directly, then replays only the active oneof case through its setter, so the
      // copy ends up with the same valueCase_; the unknown fields are cloned rather than shared.
      type_ = other.type_;
      switch (other.ValueCase) {
        case ValueOneofCase.Size:
          Size = other.Size;
          break;
        case ValueOneofCase.Expression:
          Expression = other.Expression;
          break;
      }

      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public DimEntry Clone() {
      return new DimEntry(this);
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 1;
    /// <summary>
    /// DimStatic (0) is the default and counts as unset: it is neither written, hashed nor merged.
    /// </summary>
    private global::Metaonnx.DimEntry.Types.DimType type_ = global::Metaonnx.DimEntry.Types.DimType.DimStatic;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Metaonnx.DimEntry.Types.DimType Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    /// <summary>Field number for the "size" field.</summary>
    public const int SizeFieldNumber = 2;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public uint Size {
      // Reads 0 whenever another case is active; for example, after Expression = "n", Size returns
      // 0 and ValueCase stays Expression.
      get { return valueCase_ == ValueOneofCase.Size ? (uint) value_ : 0; }
      set {
        // Boxes the uint into value_ and switches the oneof, so any earlier Expression is
        // discarded.
        value_ = value;
        valueCase_ = ValueOneofCase.Size;
      }
    }

    /// <summary>Field number for the "expression" field.</summary>
    public const int ExpressionFieldNumber = 3;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string Expression {
      // Reads "" unless Expression is the active case, so this getter never returns null.
      get { return valueCase_ == ValueOneofCase.Expression ? (string) value_ : ""; }
      set {
        // A null value throws before valueCase_ changes, which leaves the previous oneof state as
        // it was.
        value_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        valueCase_ = ValueOneofCase.Expression;
      }
    }

    /// <summary>
    /// Either a boxed uint or a string; only valueCase_ tells which, so the two must always be
    /// updated together.
    /// </summary>
    private object value_;
    /// <summary>Enum of possible cases for the "value" oneof.</summary>
    public enum ValueOneofCase {
      /// <summary>
      /// The case values equal the proto field numbers, which is why GetHashCode can XOR the cast
      /// value directly.
      /// </summary>
      None = 0,
      Size = 2,
      Expression = 3,
    }
    private ValueOneofCase valueCase_ = ValueOneofCase.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public ValueOneofCase ValueCase {
      get { return valueCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void ClearValue() {
      // Resets both halves of the oneof so the getters fall back to 0 and "".
      valueCase_ = ValueOneofCase.None;
      value_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as DimEntry);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(DimEntry other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Type != other.Type) return false;
      // The getters return defaults for inactive cases, so the ValueCase check below is what
      // separates an explicit Size = 0 (Size and Expression read 0 and "") from an entry with no
      // value at all.
      if (Size != other.Size) return false;
      if (Expression != other.Expression) return false;
      if (ValueCase != other.ValueCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Each part is skipped when it holds its default, mirroring what is serialized.
      if (Type != global::Metaonnx.DimEntry.Types.DimType.DimStatic) hash ^= Type.GetHashCode();
      if (valueCase_ == ValueOneofCase.Size) hash ^= Size.GetHashCode();
      if (valueCase_ == ValueOneofCase.Expression) hash ^= Expression.GetHashCode();
      // Mixing in the case number gives Size = 0 (case 2) a different hash from None (case 0).
      hash ^= (int) valueCase_;
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      // Renders the message as protobuf diagnostic JSON text.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Tag 8 is field 1 with varint wire type (1 << 3 | 0); a DimStatic Type writes nothing.
      if (Type != global::Metaonnx.DimEntry.Types.DimType.DimStatic) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Type);
      }
      if (valueCase_ == ValueOneofCase.Size) {
        // Tag 16 is field 2, varint (2 << 3 | 0); an explicitly set Size of 0 is still written
        // because the case check, not the value, decides.
        output.WriteRawTag(16);
        output.WriteUInt32(Size);
      }
      if (valueCase_ == ValueOneofCase.Expression) {
        // Tag 26 is field 3, length-delimited (3 << 3 | 2), which the string writer prefixes with
        // a length.
        output.WriteRawTag(26);
        output.WriteString(Expression);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (Type != global::Metaonnx.DimEntry.Types.DimType.DimStatic) {
        // Each tag takes one byte because all three field numbers are below 16.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
      }
      if (valueCase_ == ValueOneofCase.Size) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Size);
      }
      if (valueCase_ == ValueOneofCase.Expression) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Expression);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(DimEntry other) {
      // Merging null is a no-op.
      if (other == null) {
        return;
      }
      // A default Type in other cannot overwrite a non-default Type here.
      if (other.Type != global::Metaonnx.DimEntry.Types.DimType.DimStatic) {
        Type = other.Type;
      }
      // The active case of other replaces whatever case this held, while None in other leaves this
      // value as it is.
      switch (other.ValueCase) {
        case ValueOneofCase.Size:
          Size = other.Size;
          break;
        case ValueOneofCase.Expression:
          Expression = other.Expression;
          break;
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
      // ReadTag yields 0 at the end of the message or input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unrecognized tags are stored instead of being dropped, so they can be written back
            // later.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // The cast does not check the number, so a value outside DimType stays as a raw
            // numeric enum.
            Type = (global::Metaonnx.DimEntry.Types.DimType) input.ReadEnum();
            break;
          }
          case 16: {
            // If both tag 16 and tag 26 appear, the last one read sets the oneof, and a repeated
            // tag overwrites the earlier value.
            Size = input.ReadUInt32();
            break;
          }
          case 26: {
            Expression = input.ReadString();
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the DimEntry message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static partial class Types {
      /// <summary>
      /// OriginalName keeps the proto spellings for reflection and JSON formatting.
      /// </summary>
      public enum DimType {
        [pbr::OriginalName("DIM_STATIC")] DimStatic = 0,
        [pbr::OriginalName("DIM_SYMBOLIC")] DimSymbolic = 1,
        [pbr::OriginalName("DIM_RUNTIME")] DimRuntime = 2,
      }

    }
    #endregion

  }
  #endregion  
}
