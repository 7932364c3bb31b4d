/*
 * Describes a loop over a nested list of GraphItem messages as a protobuf message, with an
 * identifier, a condition identifier, an iteration variable name and an unsigned MaxIterations
 * count alongside the body. Output goes from WriteTo into InternalWriteTo, which writes the five
 * fields in field-number order and must stay byte-for-byte consistent with CalculateSize. Input
 * goes from MergeFrom(CodedInputStream) into InternalMergeFrom, which routes each wire tag to its
 * field. The copy constructor, Equals, GetHashCode and MergeFrom each handle all five fields plus
 * the preserved unknown fields.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Metaonnx {

#region Messages
public sealed class Loop : pb::IMessage<Loop>
    , pb::IBufferMessage
{
  /// <summary>
  /// Each parse starts from a new Loop built here and merges the input into it. Fields absent from
  /// the input keep their defaults: empty strings, an empty subgraph and MaxIterations 0.
  /// </summary>
  private static readonly pb::MessageParser<Loop> _parser = new pb::MessageParser<Loop>(() => new Loop());
  /// <summary>
  /// Null until an unknown tag is parsed or merged in; hashing, writing and sizing check for null
  /// before using it.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pb::MessageParser<Loop> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Index 18 selects this message's entry in the reflection descriptor's message list and has to
    // keep matching its position there.
    get { return global::Metaonnx.MetaGraphReflection.Descriptor.MessageTypes[18]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public Loop() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public Loop(Loop other) : this() {
    // Strings are shared by reference and the uint is copied by value. Subgraph is cloned into a
    // new RepeatedField, so the two loops' bodies can be edited independently.
    id_ = other.id_;
    subgraph_ = other.subgraph_.Clone();
    conditionId_ = other.conditionId_;
    iterationVarName_ = other.iterationVarName_;
    maxIterations_ = other.maxIterations_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public Loop Clone() {
    return new Loop(this);
  }

  /// <summary>Field number for the "id" field.</summary>
  public const int IdFieldNumber = 1;
  private string id_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public string Id {
    get { return id_; }
    set {
      // Null is refused with an ArgumentNullException, so the unset Id is the empty string.
      id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "subgraph" field.</summary>
  public const int SubgraphFieldNumber = 2;
  /// <summary>
  /// Tag 18 = (2 &lt;&lt; 3) | 2: field 2, length-delimited, with one record per GraphItem.
  /// </summary>
  private static readonly pb::FieldCodec<global::Metaonnx.GraphItem> _repeated_subgraph_codec
      = pb::FieldCodec.ForMessage(18, global::Metaonnx.GraphItem.Parser);
  private readonly pbc::RepeatedField<global::Metaonnx.GraphItem> subgraph_ = new pbc::RepeatedField<global::Metaonnx.GraphItem>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public pbc::RepeatedField<global::Metaonnx.GraphItem> Subgraph {
    get { return subgraph_; }
  }

  /// <summary>Field number for the "condition_id" field.</summary>
  public const int ConditionIdFieldNumber = 3;
  private string conditionId_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public string ConditionId {
    get { return conditionId_; }
    set {
      conditionId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "iteration_var_name" field.</summary>
  public const int IterationVarNameFieldNumber = 4;
  private string iterationVarName_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public string IterationVarName {
    get { return iterationVarName_; }
    set {
      // As with the other string setters, null is refused, so the Length checks on
      // IterationVarName elsewhere cannot throw.
      iterationVarName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "max_iterations" field.</summary>
  public const int MaxIterationsFieldNumber = 5;
  /// <summary>
  /// Zero is both the default and the unset value. It is not written, not hashed and not copied by
  /// MergeFrom, so the wire cannot distinguish a value of 0 from an absent field.
  /// </summary>
  private uint maxIterations_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public uint MaxIterations {
    get { return maxIterations_; }
    set {
      maxIterations_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as Loop);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool Equals(Loop other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Id != other.Id) return false;
    // Subgraph items compare pairwise in order, so a reordered body makes two loops unequal.
    if(!subgraph_.Equals(other.subgraph_)) return false;
    if (ConditionId != other.ConditionId) return false;
    if (IterationVarName != other.IterationVarName) return false;
    if (MaxIterations != other.MaxIterations) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    // Fields at their default values are skipped and add nothing to the XOR; the subgraph's list
    // hash is included unconditionally.
    if (Id.Length != 0) hash ^= Id.GetHashCode();
    hash ^= subgraph_.GetHashCode();
    if (ConditionId.Length != 0) hash ^= ConditionId.GetHashCode();
    if (IterationVarName.Length != 0) hash ^= IterationVarName.GetHashCode();
    if (MaxIterations != 0) hash ^= MaxIterations.GetHashCode();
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
    if (Id.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(Id);
    }
    // Subgraph is written between Id and ConditionId, which keeps fields in ascending number
    // order. Each item gets its own tag 18 record, and an empty subgraph writes nothing.
    subgraph_.WriteTo(ref output, _repeated_subgraph_codec);
    if (ConditionId.Length != 0) {
      // 26 = (3 << 3) | 2 here and 34 = (4 << 3) | 2 below, both length-delimited strings.
      output.WriteRawTag(26);
      output.WriteString(ConditionId);
    }
    if (IterationVarName.Length != 0) {
      output.WriteRawTag(34);
      output.WriteString(IterationVarName);
    }
    if (MaxIterations != 0) {
      // 40 = (5 << 3) | 0 marks a varint, so MaxIterations takes 1 to 5 bytes depending on its
      // value.
      output.WriteRawTag(40);
      output.WriteUInt32(MaxIterations);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (Id.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Id);
    }
    size += subgraph_.CalculateSize(_repeated_subgraph_codec);
    if (ConditionId.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ConditionId);
    }
    if (IterationVarName.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(IterationVarName);
    }
    if (MaxIterations != 0) {
      // Adds the tag byte plus the varint length. MaxIterations 300 needs two varint bytes, so it
      // adds 1 + 2 = 3; any value up to 127 adds 1 + 1 = 2.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MaxIterations);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(Loop other) {
    if (other == null) {
      return;
    }
    // A scalar is overwritten only when the incoming value is non-default, so a merge can never
    // reset Id, ConditionId, IterationVarName or MaxIterations back to empty or 0.
    if (other.Id.Length != 0) {
      Id = other.Id;
    }
    // Incoming subgraph items are appended after the existing ones: merging a 4-item body into a
    // 1-item body leaves 5 items.
    subgraph_.Add(other.subgraph_);
    if (other.ConditionId.Length != 0) {
      ConditionId = other.ConditionId;
    }
    if (other.IterationVarName.Length != 0) {
      IterationVarName = other.IterationVarName;
    }
    if (other.MaxIterations != 0) {
      MaxIterations = other.MaxIterations;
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
    // Reading stops when ReadTag returns 0 at the end of this message's data. A scalar tag seen
    // twice keeps the later value, while each tag 18 adds one more subgraph item.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          // Tags other than 10, 18, 26, 34 and 40 are stored in _unknownFields, so they survive a
          // parse-and-write round trip.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          Id = input.ReadString();
          break;
        }
        case 18: {
          subgraph_.AddEntriesFrom(ref input, _repeated_subgraph_codec);
          break;
        }
        case 26: {
          ConditionId = input.ReadString();
          break;
        }
        case 34: {
          IterationVarName = input.ReadString();
          break;
        }
        case 40: {
          MaxIterations = input.ReadUInt32();
          break;
        }
      }
    }
  }
}

#endregion
}

#endregion Designer generated code
