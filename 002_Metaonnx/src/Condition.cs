/*
 * Holds one comparison as a protobuf message: an id, two ValueRef operands and a Comparison
 * operator. Data comes in through the parser or MergeFrom and goes out through InternalWriteTo,
 * which, like CalculateSize, skips each field still at its default (empty id, null operand,
 * CmpUnspecified). Equality and hashing cover the same four fields plus any unknown fields kept
 * from parsing. Clone deep-copies the operands, so a copy can be edited without touching its
 * source.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Metaonnx {

  #region Messages
  public sealed partial class Condition : pb::IMessage<Condition>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Single parser shared by all callers; its factory hands out empty Conditions for the parse to
    /// fill through InternalMergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<Condition> _parser = new pb::MessageParser<Condition>(() => new Condition());
    /// <summary>
    /// Holds fields read from the wire whose tags this message does not know, so they can be
    /// written back out; stays null until the first such field arrives.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<Condition> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Looks the descriptor up by position in the schema's message list, so this index has to
      // match where Condition sits in that list.
      get { return global::Metaonnx.MetaGraphReflection.Descriptor.MessageTypes[15]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Condition() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Condition(Condition other) : this() {
      id_ = other.id_;
      // Strings and the enum are immutable and can be shared, but each ValueRef operand is cloned
      // so later edits to the copy don't reach the source.
      left_ = other.left_ != null ? other.left_.Clone() : null;
      right_ = other.right_ != null ? other.right_.Clone() : null;
      comparison_ = other.comparison_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Condition Clone() {
      return new Condition(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    private string id_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Id {
      get { return id_; }
      set {
        // Null is rejected with an ArgumentNullException; to clear the id, assign the empty
        // string, which also keeps it off the wire.
        id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "left" field.</summary>
    public const int LeftFieldNumber = 2;
    private global::Metaonnx.ValueRef left_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Metaonnx.ValueRef Left {
      get { return left_; }
      set {
        // Null is allowed and means the operand is absent; an absent operand is skipped when
        // hashing, sizing and writing.
        left_ = value;
      }
    }

    /// <summary>Field number for the "right" field.</summary>
    public const int RightFieldNumber = 3;
    private global::Metaonnx.ValueRef right_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Metaonnx.ValueRef Right {
      get { return right_; }
      set {
        right_ = value;
      }
    }

    /// <summary>Field number for the "comparison" field.</summary>
    public const int ComparisonFieldNumber = 4;
    private global::Metaonnx.Condition.Types.Comparison comparison_ = global::Metaonnx.Condition.Types.Comparison.CmpUnspecified;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Metaonnx.Condition.Types.Comparison Comparison {
      get { return comparison_; }
      set {
        comparison_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as Condition);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(Condition other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Id != other.Id) return false;
      if (!object.Equals(Left, other.Left)) return false;
      if (!object.Equals(Right, other.Right)) return false;
      if (Comparison != other.Comparison) return false;
      // Unknown fields take part too, so two messages that differ only in data this schema does
      // not name still compare unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Each non-default field XORs its hash into the seed 1, so an empty Condition hashes to 1
      // and messages that are Equals-equal hash alike.
      int hash = 1;
      if (Id.Length != 0) hash ^= Id.GetHashCode();
      if (left_ != null) hash ^= Left.GetHashCode();
      if (right_ != null) hash ^= Right.GetHashCode();
      if (Comparison != global::Metaonnx.Condition.Types.Comparison.CmpUnspecified) hash ^= Comparison.GetHashCode();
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
      if (Id.Length != 0) {
        // The tag is the field number shifted left three bits, combined with wire type 2
        // (length-delimited): 1 << 3 | 2 = 10, the key that InternalMergeFrom matches.
        output.WriteRawTag(10);
        output.WriteString(Id);
      }
      if (left_ != null) {
        // 2 << 3 | 2 = 18: field 2, length-delimited, followed by Left's byte length and then its
        // bytes.
        output.WriteRawTag(18);
        output.WriteMessage(Left);
      }
      if (right_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(Right);
      }
      if (Comparison != global::Metaonnx.Condition.Types.Comparison.CmpUnspecified) {
        // 4 << 3 | 0 = 32: field 4 as a varint, so the enum goes out as its plain number.
        output.WriteRawTag(32);
        output.WriteEnum((int) Comparison);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (Id.Length != 0) {
        // One byte for the tag, since field numbers below 16 give a one-byte key, plus the length
        // prefix and the UTF-8 bytes; an id of "abc" adds 1 + 1 + 3 = 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Id);
      }
      if (left_ != null) {
        // ComputeMessageSize already counts the nested message's length prefix, so only the tag
        // byte is added here.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Left);
      }
      if (right_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Right);
      }
      if (Comparison != global::Metaonnx.Condition.Types.Comparison.CmpUnspecified) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Comparison);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(Condition other) {
      if (other == null) {
        return;
      }
      // Scalars overwrite only when the source holds a non-default value, so merging a Condition
      // whose Id is empty keeps this Id.
      if (other.Id.Length != 0) {
        Id = other.Id;
      }
      if (other.left_ != null) {
        // A set operand is merged field by field into this message's ValueRef, creating an empty
        // one first if it is absent, instead of replacing it.
        if (left_ == null) {
          Left = new global::Metaonnx.ValueRef();
        }
        Left.MergeFrom(other.Left);
      }
      if (other.right_ != null) {
        if (right_ == null) {
          Right = new global::Metaonnx.ValueRef();
        }
        Right.MergeFrom(other.Right);
      }
      if (other.Comparison != global::Metaonnx.Condition.Types.Comparison.CmpUnspecified) {
        Comparison = other.Comparison;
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
      // ReadTag returns 0 once this message's bytes are used up, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      // The low three bits of a tag hold the wire type, so a tag of 12 (field 1, type 4) would
      // stop reading here.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Any tag not listed below, including a known field number sent with a different wire
            // type, is kept as an unknown field.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            Id = input.ReadString();
            break;
          }
          case 18: {
            // A repeated field 2 merges into the existing Left instead of replacing it, the same
            // rule MergeFrom follows.
            if (left_ == null) {
              Left = new global::Metaonnx.ValueRef();
            }
            input.ReadMessage(Left);
            break;
          }
          case 26: {
            if (right_ == null) {
              Right = new global::Metaonnx.ValueRef();
            }
            input.ReadMessage(Right);
            break;
          }
          case 32: {
            // Numbers not declared in Comparison are still cast and kept, so an operator this code
            // does not name survives a round trip.
            Comparison = (global::Metaonnx.Condition.Types.Comparison) input.ReadEnum();
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the Condition message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static partial class Types {
      /// <summary>
      /// CmpUnspecified is the zero default and is never written; the six named operators are
      /// numbered 1 through 6.
      /// </summary>
      public enum Comparison {
        [pbr::OriginalName("CMP_UNSPECIFIED")] CmpUnspecified = 0,
        [pbr::OriginalName("CMP_EQ")] CmpEq = 1,
        [pbr::OriginalName("CMP_NE")] CmpNe = 2,
        [pbr::OriginalName("CMP_LT")] CmpLt = 3,
        [pbr::OriginalName("CMP_LE")] CmpLe = 4,
        [pbr::OriginalName("CMP_GT")] CmpGt = 5,
        [pbr::OriginalName("CMP_GE")] CmpGe = 6,
      }

    }
    #endregion

  }

  #endregion

}

#endregion Designer generated code
