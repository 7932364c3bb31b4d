/*
 * Represents one step of a graph as a protobuf oneof: a node id, a loop id, a HostAction, a
 * ConditionalBranch, or nothing. All four members share the single kind_ slot, and kindCase_
 * records which one it holds, so setting any member replaces whichever one was set before. Each
 * getter checks kindCase_ first and returns a default ("" or null) for inactive members, and
 * writing, sizing, hashing and merging all branch on that case. Parsing follows the same rule, so
 * the last member seen on the wire wins.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Metaonnx {

  #region Messages
  public sealed partial class GraphItem : pb::IMessage<GraphItem>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser whose factory creates empty items, with KindCase None, for parsing to fill.
    /// </summary>
    private static readonly pb::MessageParser<GraphItem> _parser = new pb::MessageParser<GraphItem>(() => new GraphItem());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<GraphItem> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Descriptor found by position in the schema's message list; the index has to track
      // GraphItem's place there.
      get { return global::Metaonnx.MetaGraphReflection.Descriptor.MessageTypes[16]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public GraphItem() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public GraphItem(GraphItem other) : this() {
      // Copies only the active member: strings are shared and messages cloned. A source with
      // KindCase None leaves this item empty too.
      switch (other.KindCase) {
        case KindOneofCase.NodeId:
          NodeId = other.NodeId;
          break;
        case KindOneofCase.LoopId:
          LoopId = other.LoopId;
          break;
        case KindOneofCase.HostAction:
          HostAction = other.HostAction.Clone();
          break;
        case KindOneofCase.Conditional:
          Conditional = other.Conditional.Clone();
          break;
      }

      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public GraphItem Clone() {
      return new GraphItem(this);
    }

    /// <summary>Field number for the "node_id" field.</summary>
    public const int NodeIdFieldNumber = 1;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string NodeId {
      // Returns "" when another member, or none, is active, so "" alone doesn't tell an unset id
      // from a set empty one; check HasNodeId.
      get { return HasNodeId ? (string) kind_ : ""; }
      set {
        // Assigning switches the oneof to NodeId and discards any loop id or message held before;
        // null throws.
        kind_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        kindCase_ = KindOneofCase.NodeId;
      }
    }
    /// <summary>Gets whether the "node_id" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasNodeId {
      get { return kindCase_ == KindOneofCase.NodeId; }
    }
    /// <summary> Clears the value of the oneof if it's currently set to "node_id" </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearNodeId() {
      // Clears only while node_id is the active member, so calling it while a LoopId is set leaves
      // that loop id in place.
      if (HasNodeId) {
        ClearKind();
      }
    }

    /// <summary>Field number for the "loop_id" field.</summary>
    public const int LoopIdFieldNumber = 2;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string LoopId {
      // Same shape as NodeId: an inactive loop id reads as "", and HasLoopId tells the two apart.
      get { return HasLoopId ? (string) kind_ : ""; }
      set {
        kind_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        kindCase_ = KindOneofCase.LoopId;
      }
    }
    /// <summary>Gets whether the "loop_id" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasLoopId {
      get { return kindCase_ == KindOneofCase.LoopId; }
    }
    /// <summary> Clears the value of the oneof if it's currently set to "loop_id" </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearLoopId() {
      if (HasLoopId) {
        ClearKind();
      }
    }

    /// <summary>Field number for the "host_action" field.</summary>
    public const int HostActionFieldNumber = 3;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Metaonnx.HostAction HostAction {
      // The cast holds because the case check guarantees kind_ holds a HostAction; any other case
      // yields null.
      get { return kindCase_ == KindOneofCase.HostAction ? (global::Metaonnx.HostAction) kind_ : null; }
      set {
        kind_ = value;
        // Assigning null clears the whole oneof, even when another member such as NodeId was
        // active; a non-null value replaces the active member.
        kindCase_ = value == null ? KindOneofCase.None : KindOneofCase.HostAction;
      }
    }

    /// <summary>Field number for the "conditional" field.</summary>
    public const int ConditionalFieldNumber = 4;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Metaonnx.ConditionalBranch Conditional {
      // Returns null unless the Conditional member is active.
      get { return kindCase_ == KindOneofCase.Conditional ? (global::Metaonnx.ConditionalBranch) kind_ : null; }
      set {
        kind_ = value;
        kindCase_ = value == null ? KindOneofCase.None : KindOneofCase.Conditional;
      }
    }

    /// <summary>
    /// Single slot for the active member; both ids are stored as strings, so only kindCase_ tells a
    /// node id from a loop id.
    /// </summary>
    private object kind_;
    /// <summary>Enum of possible cases for the "kind" oneof.</summary>
    public enum KindOneofCase {
      None = 0,
      NodeId = 1,
      LoopId = 2,
      HostAction = 3,
      Conditional = 4,
    }
    private KindOneofCase kindCase_ = KindOneofCase.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public KindOneofCase KindCase {
      get { return kindCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearKind() {
      // Case and slot are reset together, so every getter falls back to its default afterwards.
      kindCase_ = KindOneofCase.None;
      kind_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as GraphItem);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(GraphItem other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Inactive members read as defaults, so these four checks alone would call an item holding
      // NodeId "" equal to an empty item; the KindCase check below separates them.
      if (NodeId != other.NodeId) return false;
      if (LoopId != other.LoopId) return false;
      if (!object.Equals(HostAction, other.HostAction)) return false;
      if (!object.Equals(Conditional, other.Conditional)) return false;
      if (KindCase != other.KindCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (HasNodeId) hash ^= NodeId.GetHashCode();
      if (HasLoopId) hash ^= LoopId.GetHashCode();
      if (kindCase_ == KindOneofCase.HostAction) hash ^= HostAction.GetHashCode();
      if (kindCase_ == KindOneofCase.Conditional) hash ^= Conditional.GetHashCode();
      // Mixing in the case number separates equal strings held by different members: with h the
      // hash of "a", NodeId "a" gives 1 ^ h ^ 1 and LoopId "a" gives 1 ^ h ^ 2.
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
      // Unlike plain fields, a set id is written even when empty, because presence comes from the
      // case and not from the value; at most one of these four blocks runs.
      if (HasNodeId) {
        // 1 << 3 | 2 = 10: field 1, length-delimited.
        output.WriteRawTag(10);
        output.WriteString(NodeId);
      }
      if (HasLoopId) {
        // 2 << 3 | 2 = 18: field 2, length-delimited.
        output.WriteRawTag(18);
        output.WriteString(LoopId);
      }
      if (kindCase_ == KindOneofCase.HostAction) {
        // 3 << 3 | 2 = 26: field 3, a length-prefixed HostAction.
        output.WriteRawTag(26);
        output.WriteMessage(HostAction);
      }
      if (kindCase_ == KindOneofCase.Conditional) {
        // 4 << 3 | 2 = 34: field 4, a length-prefixed ConditionalBranch.
        output.WriteRawTag(34);
        output.WriteMessage(Conditional);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (HasNodeId) {
        // One tag byte, since field numbers under 16 fit one byte, plus length and bytes; an
        // active empty NodeId still costs 1 + 1 = 2 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(NodeId);
      }
      if (HasLoopId) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(LoopId);
      }
      if (kindCase_ == KindOneofCase.HostAction) {
        // Only the active member is counted, matching InternalWriteTo, so the size equals the
        // bytes written.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(HostAction);
      }
      if (kindCase_ == KindOneofCase.Conditional) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Conditional);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(GraphItem other) {
      if (other == null) {
        return;
      }
      // Takes the other item's active member. A string overwrites whatever this item holds. A
      // message merges into this item's message if the same member is already active; otherwise it
      // merges into a fresh one, which replaces any other member.
      switch (other.KindCase) {
        case KindOneofCase.NodeId:
          NodeId = other.NodeId;
          break;
        case KindOneofCase.LoopId:
          LoopId = other.LoopId;
          break;
        case KindOneofCase.HostAction:
          if (HostAction == null) {
            HostAction = new global::Metaonnx.HostAction();
          }
          HostAction.MergeFrom(other.HostAction);
          break;
        case KindOneofCase.Conditional:
          if (Conditional == null) {
            Conditional = new global::Metaonnx.ConditionalBranch();
          }
          Conditional.MergeFrom(other.Conditional);
          break;
      }

      // Unknown fields from both sides are combined, whatever the member cases were.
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
      // Reads tags until ReadTag returns 0 at the end of the message bytes.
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
            // A later node_id or loop_id tag overwrites whichever member was read before it.
            NodeId = input.ReadString();
            break;
          }
          case 18: {
            LoopId = input.ReadString();
            break;
          }
          case 26: {
            // A fresh message is seeded with the current HostAction only while that member is
            // active. Repeated field 3 entries therefore merge together, while a field 3 that
            // follows a node id starts clean.
            global::Metaonnx.HostAction subBuilder = new global::Metaonnx.HostAction();
            if (kindCase_ == KindOneofCase.HostAction) {
              subBuilder.MergeFrom(HostAction);
            }
            input.ReadMessage(subBuilder);
            // Assigning through the property also sets kindCase_ to HostAction.
            HostAction = subBuilder;
            break;
          }
          case 34: {
            // Same pattern as field 3: an active Conditional is carried forward, and any other
            // member is dropped when the new one is assigned.
            global::Metaonnx.ConditionalBranch subBuilder = new global::Metaonnx.ConditionalBranch();
            if (kindCase_ == KindOneofCase.Conditional) {
              subBuilder.MergeFrom(Conditional);
            }
            input.ReadMessage(subBuilder);
            Conditional = subBuilder;
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
