/*
 * A protobuf message holding a graph description: three repeated message lists (nodes, conditions,
 * loops), three unsigned version numbers, a repeated callback enum list and a repeated list of
 * graph items. Writing goes through WriteTo, which hands the message to the stream, and the stream
 * calls InternalWriteTo; CalculateSize must add up exactly the same fields so that length prefixes
 * match the bytes written. Reading goes through MergeFrom(CodedInputStream) to InternalMergeFrom,
 * which routes each wire tag to its field. Tags the code does not recognise are kept in
 * _unknownFields and written back out. Version numbers equal to zero are treated as unset, so they
 * are neither written nor hashed.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Metaonnx {

#region Messages
public sealed class MetaGraph : pb::IMessage<MetaGraph>
    , pb::IBufferMessage
{
    /// <summary>
    /// A single shared parser; its factory creates an empty MetaGraph that parsing then fills.
    /// </summary>
    private static readonly pb::MessageParser<MetaGraph> _parser = new pb::MessageParser<MetaGraph>(() => new MetaGraph());
    /// <summary>
    /// Holds fields read from the wire whose tags this class does not handle. It stays null until
    /// such a field arrives, which is why the methods below check it for null.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<MetaGraph> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // The number is the position of this message among the message types of the reflection
      // descriptor, so it must match where the message is declared there.
      get { return global::Metaonnx.MetaGraphReflection.Descriptor.MessageTypes[19]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public MetaGraph() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public MetaGraph(MetaGraph other) : this() {
      // Each list is cloned rather than shared, so changing the copy's lists leaves the original's
      // lists unchanged; the uint versions are plain values.
      nodes_ = other.nodes_.Clone();
      conditions_ = other.conditions_.Clone();
      loops_ = other.loops_.Clone();
      majorVersion_ = other.majorVersion_;
      minorVersion_ = other.minorVersion_;
      patchVersion_ = other.patchVersion_;
      supportedCallbacks_ = other.supportedCallbacks_.Clone();
      graph_ = other.graph_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public MetaGraph Clone() {
      return new MetaGraph(this);
    }

    /// <summary>Field number for the "nodes" field.</summary>
    public const int NodesFieldNumber = 1;
    /// <summary>
    /// The codec number is the full wire tag: field number shifted left by three, OR'd with wire
    /// type 2 (length-delimited). For field 1 that gives 1&lt;&lt;3|2 = 10, the same value
    /// InternalMergeFrom matches on.
    /// </summary>
    private static readonly pb::FieldCodec<global::Metaonnx.Node> _repeated_nodes_codec
        = pb::FieldCodec.ForMessage(10, global::Metaonnx.Node.Parser);
    private readonly pbc::RepeatedField<global::Metaonnx.Node> nodes_ = new pbc::RepeatedField<global::Metaonnx.Node>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<global::Metaonnx.Node> Nodes {
      get { return nodes_; }
    }

    /// <summary>Field number for the "conditions" field.</summary>
    public const int ConditionsFieldNumber = 2;
    private static readonly pb::FieldCodec<global::Metaonnx.Condition> _repeated_conditions_codec
        = pb::FieldCodec.ForMessage(18, global::Metaonnx.Condition.Parser);
    private readonly pbc::RepeatedField<global::Metaonnx.Condition> conditions_ = new pbc::RepeatedField<global::Metaonnx.Condition>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<global::Metaonnx.Condition> Conditions {
      get { return conditions_; }
    }

    /// <summary>Field number for the "loops" field.</summary>
    public const int LoopsFieldNumber = 3;
    private static readonly pb::FieldCodec<global::Metaonnx.Loop> _repeated_loops_codec
        = pb::FieldCodec.ForMessage(26, global::Metaonnx.Loop.Parser);
    private readonly pbc::RepeatedField<global::Metaonnx.Loop> loops_ = new pbc::RepeatedField<global::Metaonnx.Loop>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<global::Metaonnx.Loop> Loops {
      get { return loops_; }
    }

    /// <summary>Field number for the "major_version" field.</summary>
    public const int MajorVersionFieldNumber = 4;
    private uint majorVersion_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public uint MajorVersion {
      get { return majorVersion_; }
      set {
        majorVersion_ = value;
      }
    }

    /// <summary>Field number for the "minor_version" field.</summary>
    public const int MinorVersionFieldNumber = 5;
    private uint minorVersion_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public uint MinorVersion {
      get { return minorVersion_; }
      set {
        minorVersion_ = value;
      }
    }

    /// <summary>Field number for the "patch_version" field.</summary>
    public const int PatchVersionFieldNumber = 6;
    private uint patchVersion_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public uint PatchVersion {
      get { return patchVersion_; }
      set {
        patchVersion_ = value;
      }
    }

    /// <summary>Field number for the "supported_callbacks" field.</summary>
    public const int SupportedCallbacksFieldNumber = 7;
    /// <summary>
    /// The tag 58 is 7&lt;&lt;3|2, the packed length-delimited form of field 7. The two lambdas
    /// convert between the enum and its int wire value, so an unnamed number is still kept as a
    /// cast enum value.
    /// </summary>
    private static readonly pb::FieldCodec<global::Metaonnx.CallbackType> _repeated_supportedCallbacks_codec
        = pb::FieldCodec.ForEnum(58, x => (int) x, x => (global::Metaonnx.CallbackType) x);
    private readonly pbc::RepeatedField<global::Metaonnx.CallbackType> supportedCallbacks_ = new pbc::RepeatedField<global::Metaonnx.CallbackType>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<global::Metaonnx.CallbackType> SupportedCallbacks {
      get { return supportedCallbacks_; }
    }

    /// <summary>Field number for the "graph" field.</summary>
    public const int GraphFieldNumber = 8;
    private static readonly pb::FieldCodec<global::Metaonnx.GraphItem> _repeated_graph_codec
        = pb::FieldCodec.ForMessage(66, global::Metaonnx.GraphItem.Parser);
    private readonly pbc::RepeatedField<global::Metaonnx.GraphItem> graph_ = new pbc::RepeatedField<global::Metaonnx.GraphItem>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<global::Metaonnx.GraphItem> Graph {
      get { return graph_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as MetaGraph);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(MetaGraph other) {
      // Comparing to null returns false before any field is touched. The reference check after it
      // is only a shortcut.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // The repeated fields compare element by element in order, so the same items in a different
      // order make the messages unequal.
      if(!nodes_.Equals(other.nodes_)) return false;
      if(!conditions_.Equals(other.conditions_)) return false;
      if(!loops_.Equals(other.loops_)) return false;
      if (MajorVersion != other.MajorVersion) return false;
      if (MinorVersion != other.MinorVersion) return false;
      if (PatchVersion != other.PatchVersion) return false;
      if(!supportedCallbacks_.Equals(other.supportedCallbacks_)) return false;
      if(!graph_.Equals(other.graph_)) return false;
      // Unknown fields take part in equality, so two messages with identical known fields can
      // still differ.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      // The field hashes are combined with XOR. Zero versions are skipped to match their being
      // treated as unset, which keeps the hash consistent with Equals.
      int hash = 1;
      hash ^= nodes_.GetHashCode();
      hash ^= conditions_.GetHashCode();
      hash ^= loops_.GetHashCode();
      if (MajorVersion != 0) hash ^= MajorVersion.GetHashCode();
      if (MinorVersion != 0) hash ^= MinorVersion.GetHashCode();
      if (PatchVersion != 0) hash ^= PatchVersion.GetHashCode();
      hash ^= supportedCallbacks_.GetHashCode();
      hash ^= graph_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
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
      // Fields are written in field-number order: the three message lists, then the versions, then
      // the callbacks and graph items. Each version is written as a one-byte tag followed by a
      // varint.
      nodes_.WriteTo(ref output, _repeated_nodes_codec);
      conditions_.WriteTo(ref output, _repeated_conditions_codec);
      loops_.WriteTo(ref output, _repeated_loops_codec);
      if (MajorVersion != 0) {
        // 32 is field 4 with wire type 0 (varint), that is 4<<3|0. In the same way 40 and 48 are
        // fields 5 and 6.
        output.WriteRawTag(32);
        output.WriteUInt32(MajorVersion);
      }
      if (MinorVersion != 0) {
        output.WriteRawTag(40);
        output.WriteUInt32(MinorVersion);
      }
      if (PatchVersion != 0) {
        output.WriteRawTag(48);
        output.WriteUInt32(PatchVersion);
      }
      supportedCallbacks_.WriteTo(ref output, _repeated_supportedCallbacks_codec);
      graph_.WriteTo(ref output, _repeated_graph_codec);
      // Writing unknown fields last returns data that was read from a newer or different schema.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      size += nodes_.CalculateSize(_repeated_nodes_codec);
      size += conditions_.CalculateSize(_repeated_conditions_codec);
      size += loops_.CalculateSize(_repeated_loops_codec);
      if (MajorVersion != 0) {
        // Each version tag is below 128, so it fits in one varint byte, which gives the 1 +. For
        // example, MajorVersion 300 takes two varint bytes, so it adds 3 to the size.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MajorVersion);
      }
      if (MinorVersion != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MinorVersion);
      }
      if (PatchVersion != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(PatchVersion);
      }
      // The codec sizes the packed form for the callback list, matching how WriteTo emits it.
      size += supportedCallbacks_.CalculateSize(_repeated_supportedCallbacks_codec);
      size += graph_.CalculateSize(_repeated_graph_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(MetaGraph other) {
      // A null argument leaves this message unchanged.
      if (ReferenceEquals(other, null)) {
        return;
      }
      // Repeated fields are appended, not replaced. Merging a graph with two nodes into one with
      // three leaves five nodes, with this message's own nodes first.
      nodes_.Add(other.nodes_);
      conditions_.Add(other.conditions_);
      loops_.Add(other.loops_);
      // A version is copied only when the source's version is non-zero. If this message has
      // MajorVersion 2 and the other has 0, this message keeps 2, so a merge cannot reset a
      // version back to zero.
      if (other.MajorVersion != 0) {
        MajorVersion = other.MajorVersion;
      }
      if (other.MinorVersion != 0) {
        MinorVersion = other.MinorVersion;
      }
      if (other.PatchVersion != 0) {
        PatchVersion = other.PatchVersion;
      }
      supportedCallbacks_.Add(other.supportedCallbacks_);
      graph_.Add(other.graph_);
      // Unknown fields from both messages are combined. The result may still be null when neither
      // message has any.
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
      // ReadTag returns 0 at the end of the input or the end of the message, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag not listed, including a known field number sent with a different wire type,
            // is kept as an unknown field rather than rejected.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            nodes_.AddEntriesFrom(ref input, _repeated_nodes_codec);
            break;
          }
          case 18: {
            conditions_.AddEntriesFrom(ref input, _repeated_conditions_codec);
            break;
          }
          case 26: {
            loops_.AddEntriesFrom(ref input, _repeated_loops_codec);
            break;
          }
          case 32: {
            // When a scalar version appears more than once in the input, each read overwrites the
            // last, so the final value wins.
            MajorVersion = input.ReadUInt32();
            break;
          }
          case 40: {
            MinorVersion = input.ReadUInt32();
            break;
          }
          case 48: {
            PatchVersion = input.ReadUInt32();
            break;
          }
          // Both encodings of field 7 are accepted: 58 is the packed form and 56 (7<<3|0) is a
          // single unpacked varint. AddEntriesFrom tells them apart by the tag.
          case 58:
          case 56: {
            supportedCallbacks_.AddEntriesFrom(ref input, _repeated_supportedCallbacks_codec);
            break;
          }
          case 66: {
            // Each tag-66 record adds one GraphItem, so items arrive in input order and add to any
            // items already present.
            graph_.AddEntriesFrom(ref input, _repeated_graph_codec);
            break;
          }
        }
      }
    }

  }
#endregion

}

#endregion Designer generated code
