/*
 * Holds a protobuf message with a oneof: at most one of four scalar values (a 64-bit integer, a
 * 32-bit float, a bool or a string) is active at a time. The active value is kept boxed in one
 * object field, and a separate enum field records which of the four it is. Every setter writes
 * both fields, and every getter and Has* check reads the enum field. Copying, equality, hashing,
 * sizing, writing and parsing all branch on that enum field. Bytes whose tags match none of the
 * four fields are kept in an unknown-field set and written back out, so a round trip keeps them.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Metaonnx {

  #region Messages
  public sealed partial class ScalarLiteral : pb::IMessage<ScalarLiteral>
      , pb::IBufferMessage
  {
    /// <summary>
    /// The parser builds each instance through the parameterless constructor, so a parsed message
    /// starts with no case set and is then filled in by InternalMergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<ScalarLiteral> _parser = new pb::MessageParser<ScalarLiteral>(() => new ScalarLiteral());
    /// <summary>
    /// Stays null until an unrecognised tag is read. Once set, it is cloned, merged, compared,
    /// hashed, sized and written along with the known fields.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<ScalarLiteral> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Looks the descriptor up by its position in the generated reflection class's message list,
      // so this index has to stay in step with that list.
      get { return global::Metaonnx.MetaGraphReflection.Descriptor.MessageTypes[3]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ScalarLiteral() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ScalarLiteral(ScalarLiteral other) : this() {
      // Only the active member is copied, and it goes through its setter, which also sets the
      // case. When the source case is None, nothing is copied and the new message stays empty.
      switch (other.ValueCase) {
        case ValueOneofCase.I64:
          I64 = other.I64;
          break;
        case ValueOneofCase.F32:
          F32 = other.F32;
          break;
        case ValueOneofCase.B:
          B = other.B;
          break;
        case ValueOneofCase.S:
          S = other.S;
          break;
      }

      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ScalarLiteral Clone() {
      return new ScalarLiteral(this);
    }

    /// <summary>Field number for the "i64" field.</summary>
    public const int I64FieldNumber = 1;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public long I64 {
      // When i64 is not the active case, this returns 0 and does not cast value_. Unboxing a float
      // or string as long would throw.
      get { return HasI64 ? (long) value_ : 0L; }
      set {
        // Assigning any member replaces the whole oneof. For example, setting I64 after S
        // overwrites value_ and switches the case, so the string is gone.
        value_ = value;
        valueCase_ = ValueOneofCase.I64;
      }
    }
    /// <summary>Gets whether the "i64" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasI64 {
      get { return valueCase_ == ValueOneofCase.I64; }
    }
    /// <summary> Clears the value of the oneof if it's currently set to "i64" </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearI64() {
      // Clears only when i64 is the active case. Calling ClearI64 on a message that holds F32
      // leaves the message unchanged.
      if (HasI64) {
        ClearValue();
      }
    }

    /// <summary>Field number for the "f32" field.</summary>
    public const int F32FieldNumber = 2;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public float F32 {
      get { return HasF32 ? (float) value_ : 0F; }
      set {
        value_ = value;
        valueCase_ = ValueOneofCase.F32;
      }
    }
    /// <summary>Gets whether the "f32" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasF32 {
      get { return valueCase_ == ValueOneofCase.F32; }
    }
    /// <summary> Clears the value of the oneof if it's currently set to "f32" </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearF32() {
      if (HasF32) {
        ClearValue();
      }
    }

    /// <summary>Field number for the "b" field.</summary>
    public const int BFieldNumber = 3;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool B {
      get { return HasB ? (bool) value_ : false; }
      set {
        value_ = value;
        valueCase_ = ValueOneofCase.B;
      }
    }
    /// <summary>Gets whether the "b" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasB {
      get { return valueCase_ == ValueOneofCase.B; }
    }
    /// <summary> Clears the value of the oneof if it's currently set to "b" </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearB() {
      if (HasB) {
        ClearValue();
      }
    }

    /// <summary>Field number for the "s" field.</summary>
    public const int SFieldNumber = 4;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string S {
      get { return HasS ? (string) value_ : ""; }
      set {
        // CheckNotNull throws on null, so S can never hold null. An empty string counts as a set
        // value, with case S, which is different from None.
        value_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        valueCase_ = ValueOneofCase.S;
      }
    }
    /// <summary>Gets whether the "s" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasS {
      get { return valueCase_ == ValueOneofCase.S; }
    }
    /// <summary> Clears the value of the oneof if it's currently set to "s" </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearS() {
      if (HasS) {
        ClearValue();
      }
    }

    /// <summary>
    /// The runtime type of the boxed value matches valueCase_, because only the setters and
    /// ClearValue write these two fields, and they always write them together.
    /// </summary>
    private object value_;
    /// <summary>Enum of possible cases for the "value" oneof.</summary>
    public enum ValueOneofCase {
      None = 0,
      I64 = 1,
      F32 = 2,
      B = 3,
      S = 4,
    }
    /// <summary>
    /// Starts at None. The getters, Has* properties, Equals, GetHashCode, CalculateSize and
    /// InternalWriteTo all key off this field.
    /// </summary>
    private ValueOneofCase valueCase_ = ValueOneofCase.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ValueOneofCase ValueCase {
      get { return valueCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearValue() {
      // Resets the case and the box together, so a stale boxed value can never be read under a
      // different case.
      valueCase_ = ValueOneofCase.None;
      value_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as ScalarLiteral);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(ScalarLiteral other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // The getters return defaults for inactive members, so these comparisons alone can't tell
      // I64 = 0 apart from an empty message. The ValueCase check below is what separates them.
      if (I64 != other.I64) return false;
      // Floats are compared by bit pattern. So a NaN equals a NaN with the same bits, and 0.0 is
      // not equal to -0.0.
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(F32, other.F32)) return false;
      if (B != other.B) return false;
      if (S != other.S) return false;
      if (ValueCase != other.ValueCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Only the active member is mixed in, followed by the case number. Example: I64 = 0 gives 1
      // ^ 0 ^ 1 = 0, while an empty message gives 1 ^ 0 = 1, so the two differ.
      if (HasI64) hash ^= I64.GetHashCode();
      if (HasF32) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(F32);
      if (HasB) hash ^= B.GetHashCode();
      if (HasS) hash ^= S.GetHashCode();
      hash ^= (int) valueCase_;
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
      if (HasI64) {
        // Each tag byte is the field number shifted left three bits, ORed with the wire type. So 8
        // is field 1 as a varint, 21 is field 2 as fixed32, 24 is field 3 as a varint and 34 is
        // field 4 as length-delimited. Only one of these branches can run.
        output.WriteRawTag(8);
        output.WriteInt64(I64);
      }
      if (HasF32) {
        output.WriteRawTag(21);
        output.WriteFloat(F32);
      }
      if (HasB) {
        output.WriteRawTag(24);
        output.WriteBool(B);
      }
      if (HasS) {
        output.WriteRawTag(34);
        output.WriteString(S);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (HasI64) {
        // Each tag takes one byte because the field numbers are below 16. The int64 varint adds 1
        // to 10 bytes. For example, 300 takes 2 bytes, giving 3 in total, while any negative value
        // takes 10.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(I64);
      }
      if (HasF32) {
        // A float is always a fixed 4 bytes on the wire, and a bool is a single varint byte.
        size += 1 + 4;
      }
      if (HasB) {
        size += 1 + 1;
      }
      if (HasS) {
        // ComputeStringSize counts the UTF-8 bytes plus their length prefix. For example, "abc"
        // gives 1 + 3, and adding the tag makes 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(S);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(ScalarLiteral other) {
      if (other == null) {
        return;
      }
      // The other message's active member replaces this one's. Example: this holds S = "x" and
      // other holds I64 = 5, so afterwards I64 is 5 and the string is dropped. If other is None,
      // this stays unchanged.
      switch (other.ValueCase) {
        case ValueOneofCase.I64:
          I64 = other.I64;
          break;
        case ValueOneofCase.F32:
          F32 = other.F32;
          break;
        case ValueOneofCase.B:
          B = other.B;
          break;
        case ValueOneofCase.S:
          S = other.S;
          break;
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
      // ReadTag returns 0 once the input or the current length limit is used up, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      // The last matching tag wins. A stream with tag 8 and then tag 34 leaves S active. A known
      // field number sent with an unexpected wire type, such as field 1 as tag 9, falls to the
      // default branch and is stored as unknown.
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            I64 = input.ReadInt64();
            break;
          }
          case 21: {
            F32 = input.ReadFloat();
            break;
          }
          case 24: {
            B = input.ReadBool();
            break;
          }
          case 34: {
            S = input.ReadString();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
