/*
 * Holds a protobuf message whose oneof "kind" carries at most one of a HostVarRef (field 1), a
 * TensorRef (field 2) or a ScalarLiteral (field 3). The value lives in kind_ and kindCase_ records
 * which member it is. The properties, Equals, hash, size and write paths all read kindCase_, so
 * the two fields must change together. Setting one member replaces any other, and setting it to
 * null empties the oneof. Copies clone the held value, merges merge into it only when the case
 * matches, and parsing folds the existing value into a new one only on a matching case.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Metaonnx {

  #region Messages
  public sealed partial class ValueRef : pb::IMessage<ValueRef>
      , pb::IBufferMessage
  {
    /// <summary>
    /// One shared parser; its factory creates a fresh, empty ValueRef for each parse.
    /// </summary>
    private static readonly pb::MessageParser<ValueRef> _parser = new pb::MessageParser<ValueRef>(() => new ValueRef());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<ValueRef> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up the descriptor at position 0 of MetaGraphReflection's message list; the index
      // must match that list.
      get { return global::Metaonnx.MetaGraphReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ValueRef() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ValueRef(ValueRef other) : this() {
      // Only the member named by KindCase is cloned. With None, nothing is assigned and the copy
      // stays empty.
      switch (other.KindCase) {
        case KindOneofCase.Host:
          Host = other.Host.Clone();
          break;
        case KindOneofCase.Tensor:
          Tensor = other.Tensor.Clone();
          break;
        case KindOneofCase.Literal:
          Literal = other.Literal.Clone();
          break;
      }

      // The unknown fields are cloned so the copy does not share them with the source.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ValueRef Clone() {
      return new ValueRef(this);
    }

    /// <summary>Field number for the "host" field.</summary>
    public const int HostFieldNumber = 1;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Metaonnx.HostVarRef Host {
      // Returns null whenever another member, or none, is held, so reading Host on a mismatched
      // case gives null rather than a failed cast.
      get { return kindCase_ == KindOneofCase.Host ? (global::Metaonnx.HostVarRef) kind_ : null; }
      set {
        // Writes both slots together. Setting Host on a ValueRef that held a Tensor drops the
        // Tensor and sets KindCase to Host (1); setting null sets it to None.
        kind_ = value;
        kindCase_ = value == null ? KindOneofCase.None : KindOneofCase.Host;
      }
    }

    /// <summary>Field number for the "tensor" field.</summary>
    public const int TensorFieldNumber = 2;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Metaonnx.TensorRef Tensor {
      get { return kindCase_ == KindOneofCase.Tensor ? (global::Metaonnx.TensorRef) kind_ : null; }
      set {
        // The same two-slot update as Host, with case Tensor (2).
        kind_ = value;
        kindCase_ = value == null ? KindOneofCase.None : KindOneofCase.Tensor;
      }
    }

    /// <summary>Field number for the "literal" field.</summary>
    public const int LiteralFieldNumber = 3;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Metaonnx.ScalarLiteral Literal {
      get { return kindCase_ == KindOneofCase.Literal ? (global::Metaonnx.ScalarLiteral) kind_ : null; }
      set {
        // The same two-slot update, with case Literal (3).
        kind_ = value;
        kindCase_ = value == null ? KindOneofCase.None : KindOneofCase.Literal;
      }
    }

    /// <summary>
    /// Holds the active member's object, whose runtime type must match kindCase_ for the casting
    /// getters to work.
    /// </summary>
    private object kind_;
    /// <summary>Enum of possible cases for the "kind" oneof.</summary>
    public enum KindOneofCase {
      None = 0,
      Host = 1,
      Tensor = 2,
      Literal = 3,
    }
    /// <summary>
    /// None (0) goes with a null kind_, and in that state none of the three fields is written.
    /// </summary>
    private KindOneofCase kindCase_ = KindOneofCase.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public KindOneofCase KindCase {
      get { return kindCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearKind() {
      // Resets both slots so that the getters and the write path agree the oneof is empty.
      kindCase_ = KindOneofCase.None;
      kind_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as ValueRef);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(ValueRef other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // The getters return null for inactive members, so comparing all three plus KindCase covers
      // every case, and two empty oneofs compare equal.
      if (!object.Equals(Host, other.Host)) return false;
      if (!object.Equals(Tensor, other.Tensor)) return false;
      if (!object.Equals(Literal, other.Literal)) return false;
      if (KindCase != other.KindCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (kindCase_ == KindOneofCase.Host) hash ^= Host.GetHashCode();
      if (kindCase_ == KindOneofCase.Tensor) hash ^= Tensor.GetHashCode();
      if (kindCase_ == KindOneofCase.Literal) hash ^= Literal.GetHashCode();
      // The case number is mixed in too. For example, a Tensor value XORs in its hash and then 2.
      hash ^= (int) kindCase_;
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
      if (kindCase_ == KindOneofCase.Host) {
        // Tag 10 is (1 << 3) | 2. Each member is written as a length-prefixed nested message, and
        // at most one of these three blocks runs.
        output.WriteRawTag(10);
        output.WriteMessage(Host);
      }
      if (kindCase_ == KindOneofCase.Tensor) {
        output.WriteRawTag(18);
        output.WriteMessage(Tensor);
      }
      if (kindCase_ == KindOneofCase.Literal) {
        // Tag 26 is (3 << 3) | 2, for field 3.
        output.WriteRawTag(26);
        output.WriteMessage(Literal);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (kindCase_ == KindOneofCase.Host) {
        // One tag byte, then the length varint, then the nested size. A Tensor holding only Name
        // "ab" gives 1 + 1 + 4 = 6.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Host);
      }
      if (kindCase_ == KindOneofCase.Tensor) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Tensor);
      }
      if (kindCase_ == KindOneofCase.Literal) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Literal);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(ValueRef other) {
      if (other == null) {
        return;
      }
      // When other holds nothing, no case matches and this oneof keeps its current value.
      switch (other.KindCase) {
        case KindOneofCase.Host:
          // The getter returns null if this instance holds another member, so a new HostVarRef
          // takes over the oneof. If it already holds a Host, the fields are merged into that
          // Host.
          if (Host == null) {
            Host = new global::Metaonnx.HostVarRef();
          }
          Host.MergeFrom(other.Host);
          break;
        case KindOneofCase.Tensor:
          if (Tensor == null) {
            Tensor = new global::Metaonnx.TensorRef();
          }
          Tensor.MergeFrom(other.Tensor);
          break;
        case KindOneofCase.Literal:
          if (Literal == null) {
            Literal = new global::Metaonnx.ScalarLiteral();
          }
          Literal.MergeFrom(other.Literal);
          break;
      }

      // Unknown fields from both sides are combined.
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
      // Loops until ReadTag returns 0 at the end of the input or of the current limit.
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
            // Builds a fresh sub-message for each occurrence and folds in the current Host first
            // only when Host is active, so repeated field-1 entries merge.
            global::Metaonnx.HostVarRef subBuilder = new global::Metaonnx.HostVarRef();
            if (kindCase_ == KindOneofCase.Host) {
              subBuilder.MergeFrom(Host);
            }
            // ReadMessage limits the nested parse to the bytes given by the length prefix.
            input.ReadMessage(subBuilder);
            // Assigning through the setter switches kindCase_. For example, input with field 1
            // followed by field 2 ends with KindCase Tensor, and the Host is dropped.
            Host = subBuilder;
            break;
          }
          case 18: {
            // Same pattern for TensorRef: it merges with an existing Tensor, otherwise it starts
            // empty and replaces the other case.
            global::Metaonnx.TensorRef subBuilder = new global::Metaonnx.TensorRef();
            if (kindCase_ == KindOneofCase.Tensor) {
              subBuilder.MergeFrom(Tensor);
            }
            input.ReadMessage(subBuilder);
            Tensor = subBuilder;
            break;
          }
          case 26: {
            // Same pattern for ScalarLiteral; a literal read after a Tensor replaces the Tensor.
            global::Metaonnx.ScalarLiteral subBuilder = new global::Metaonnx.ScalarLiteral();
            if (kindCase_ == KindOneofCase.Literal) {
              subBuilder.MergeFrom(Literal);
            }
            input.ReadMessage(subBuilder);
            Literal = subBuilder;
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
