/*
 * Describes a binary arithmetic step as a protobuf message: an Op, a DestHost string and two
 * ValueRef operands, Left and Right. These are plain fields rather than a oneof, so all four can
 * be set at once, and each is left out of the wire bytes, the size and the hash while it is at its
 * default (Unspecified, empty string, null). Parsing fills fields by tag and merges repeated
 * operand fields into the existing ValueRef, the same rule MergeFrom applies between two in-memory
 * messages. Clone deep-copies both operands and keeps the unknown fields.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Metaonnx {

  #region Messages
  public sealed partial class HostBinaryOp : pb::IMessage<HostBinaryOp>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Parser shared by every caller; its factory gives the parse an empty HostBinaryOp to fill.
    /// </summary>
    private static readonly pb::MessageParser<HostBinaryOp> _parser = new pb::MessageParser<HostBinaryOp>(() => new HostBinaryOp());
    /// <summary>
    /// Stores tags this schema does not name so that writing can emit them again; null until one is
    /// read.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<HostBinaryOp> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Descriptor taken by position from the schema's message list, so it must match
      // HostBinaryOp's place there.
      get { return global::Metaonnx.MetaGraphReflection.Descriptor.MessageTypes[9]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public HostBinaryOp() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public HostBinaryOp(HostBinaryOp other) : this() {
      op_ = other.op_;
      destHost_ = other.destHost_;
      // Operands are cloned so the copy and the source never share a ValueRef; Op and DestHost are
      // values and are copied directly.
      left_ = other.left_ != null ? other.left_.Clone() : null;
      right_ = other.right_ != null ? other.right_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public HostBinaryOp Clone() {
      return new HostBinaryOp(this);
    }

    /// <summary>Field number for the "op" field.</summary>
    public const int OpFieldNumber = 1;
    /// <summary>
    /// Starts at Unspecified, the zero member, which counts as unset.
    /// </summary>
    private global::Metaonnx.HostBinaryOp.Types.Op op_ = global::Metaonnx.HostBinaryOp.Types.Op.Unspecified;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Metaonnx.HostBinaryOp.Types.Op Op {
      get { return op_; }
      set {
        op_ = value;
      }
    }

    /// <summary>Field number for the "dest_host" field.</summary>
    public const int DestHostFieldNumber = 2;
    private string destHost_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string DestHost {
      get { return destHost_; }
      set {
        // Null throws ArgumentNullException; the empty string is the unset value and is never
        // written.
        destHost_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "left" field.</summary>
    public const int LeftFieldNumber = 3;
    private global::Metaonnx.ValueRef left_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Metaonnx.ValueRef Left {
      get { return left_; }
      set {
        // Null is accepted and marks the operand as absent.
        left_ = value;
      }
    }

    /// <summary>Field number for the "right" field.</summary>
    public const int RightFieldNumber = 4;
    private global::Metaonnx.ValueRef right_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Metaonnx.ValueRef Right {
      get { return right_; }
      set {
        right_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as HostBinaryOp);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(HostBinaryOp other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Op and DestHost compare by value; the operands go through object.Equals, so two absent
      // operands count as equal.
      if (Op != other.Op) return false;
      if (DestHost != other.DestHost) return false;
      if (!object.Equals(Left, other.Left)) return false;
      if (!object.Equals(Right, other.Right)) return false;
      // Unknown fields are part of equality as well.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Fields at their default contribute nothing, so an all-default message hashes to the seed
      // 1.
      if (Op != global::Metaonnx.HostBinaryOp.Types.Op.Unspecified) hash ^= Op.GetHashCode();
      if (DestHost.Length != 0) hash ^= DestHost.GetHashCode();
      if (left_ != null) hash ^= Left.GetHashCode();
      if (right_ != null) hash ^= Right.GetHashCode();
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
      if (Op != global::Metaonnx.HostBinaryOp.Types.Op.Unspecified) {
        // 1 << 3 | 0 = 8: field 1 as a varint holding the enum number.
        output.WriteRawTag(8);
        output.WriteEnum((int) Op);
      }
      if (DestHost.Length != 0) {
        // 2 << 3 | 2 = 18: field 2, length-delimited.
        output.WriteRawTag(18);
        output.WriteString(DestHost);
      }
      if (left_ != null) {
        // 3 << 3 | 2 = 26: field 3, the length-prefixed Left message.
        output.WriteRawTag(26);
        output.WriteMessage(Left);
      }
      if (right_ != null) {
        // 4 << 3 | 2 = 34: field 4, the length-prefixed Right message.
        output.WriteRawTag(34);
        output.WriteMessage(Right);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (Op != global::Metaonnx.HostBinaryOp.Types.Op.Unspecified) {
        // Tag byte plus the varint; Div, numbered 4, fits one varint byte, so it adds 1 + 1 = 2.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Op);
      }
      if (DestHost.Length != 0) {
        // Tag, length prefix and UTF-8 bytes: a DestHost of "abc" adds 1 + 1 + 3 = 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DestHost);
      }
      if (left_ != null) {
        // The nested length prefix is included by ComputeMessageSize, so only the tag byte is
        // added here.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Left);
      }
      if (right_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Right);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(HostBinaryOp other) {
      // A null source leaves this message as it is.
      if (other == null) {
        return;
      }
      // A source still at Unspecified does not clear an Op already set here.
      if (other.Op != global::Metaonnx.HostBinaryOp.Types.Op.Unspecified) {
        Op = other.Op;
      }
      // An empty DestHost in the source keeps this message's DestHost.
      if (other.DestHost.Length != 0) {
        DestHost = other.DestHost;
      }
      // A set operand merges into this message's ValueRef, created empty first if it was absent,
      // rather than replacing it.
      if (other.left_ != null) {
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
      // Unknown fields from the source are added to this message's own set.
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
      // The wire type sits in the low three bits of each tag, so a tag of 12 (field 1, type 4)
      // would end the read.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Unlisted tags, including a known field number sent with a different wire type, are
            // kept as unknown fields.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // Numbers outside the Op enum are kept by the cast, so an unnamed operation is written
            // back unchanged.
            Op = (global::Metaonnx.HostBinaryOp.Types.Op) input.ReadEnum();
            break;
          }
          case 18: {
            DestHost = input.ReadString();
            break;
          }
          case 26: {
            // A second field 3 on the wire merges into the Left already read instead of replacing
            // it.
            if (left_ == null) {
              Left = new global::Metaonnx.ValueRef();
            }
            input.ReadMessage(Left);
            break;
          }
          case 34: {
            if (right_ == null) {
              Right = new global::Metaonnx.ValueRef();
            }
            input.ReadMessage(Right);
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the HostBinaryOp message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static partial class Types {
      /// <summary>
      /// Unspecified is the zero default and is never written; the five named operations are
      /// numbered 1 through 5.
      /// </summary>
      public enum Op {
        [pbr::OriginalName("OP_UNSPECIFIED")] Unspecified = 0,
        [pbr::OriginalName("ADD")] Add = 1,
        [pbr::OriginalName("SUB")] Sub = 2,
        [pbr::OriginalName("MUL")] Mul = 3,
        [pbr::OriginalName("DIV")] Div = 4,
        [pbr::OriginalName("MOD")] Mod = 5,
      }

    }
    #endregion

  }

  #endregion

}

#endregion Designer generated code
