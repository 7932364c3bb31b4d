/*
 * Holds one if/else branch as a protobuf message: a condition identifier string plus two ordered
 * lists of GraphItem messages, one for the then path and one for the else path. Output goes from
 * WriteTo into InternalWriteTo, and CalculateSize counts the same bytes field by field. Input goes
 * from MergeFrom(CodedInputStream) into InternalMergeFrom, which dispatches on wire tags. Cloning,
 * equality, hashing and merging each visit the three fields plus any preserved unknown fields, so
 * a new field has to be handled in every one of these methods.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Metaonnx {

#region Messages
public sealed class ConditionalBranch : pb::IMessage<ConditionalBranch>
    , pb::IBufferMessage
{
  /// <summary>
  /// Each parse starts from a fresh, empty ConditionalBranch built by this factory and merges the
  /// input into it.
  /// </summary>
  private static readonly pb::MessageParser<ConditionalBranch> _parser = new pb::MessageParser<ConditionalBranch>(() => new ConditionalBranch());
  /// <summary>
  /// Stays null until InternalMergeFrom meets an unrecognized tag or a merge brings unknown fields
  /// over, which is why hashing, writing and sizing check for null first.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pb::MessageParser<ConditionalBranch> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Looks the message up by its position in the reflection descriptor's list of message types,
    // so this index has to stay in step with that list.
    get { return global::Metaonnx.MetaGraphReflection.Descriptor.MessageTypes[17]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public ConditionalBranch() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public ConditionalBranch(ConditionalBranch other) : this() {
    conditionId_ = other.conditionId_;
    thenFlow_ = other.thenFlow_.Clone();
    elseFlow_ = other.elseFlow_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public ConditionalBranch Clone() {
    return new ConditionalBranch(this);
  }

  /// <summary>Field number for the "condition_id" field.</summary>
  public const int ConditionIdFieldNumber = 1;
  private string conditionId_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public string ConditionId {
    get { return conditionId_; }
    set {
      // Null is rejected with an ArgumentNullException, so an unset identifier is always the empty
      // string and the Length checks below cannot throw.
      conditionId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "then_flow" field.</summary>
  public const int ThenFlowFieldNumber = 2;
  /// <summary>
  /// Tag 18 is (2 &lt;&lt; 3) | 2: field 2, length-delimited, so each GraphItem becomes its own
  /// record. The same codec is used for writing, sizing and reading.
  /// </summary>
  private static readonly pb::FieldCodec<global::Metaonnx.GraphItem> _repeated_thenFlow_codec
      = pb::FieldCodec.ForMessage(18, global::Metaonnx.GraphItem.Parser);
  private readonly pbc::RepeatedField<global::Metaonnx.GraphItem> thenFlow_ = new pbc::RepeatedField<global::Metaonnx.GraphItem>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public pbc::RepeatedField<global::Metaonnx.GraphItem> ThenFlow {
    get { return thenFlow_; }
  }

  /// <summary>Field number for the "else_flow" field.</summary>
  public const int ElseFlowFieldNumber = 3;
  /// <summary>
  /// Same scheme as the then codec: 26 = (3 &lt;&lt; 3) | 2 for field 3.
  /// </summary>
  private static readonly pb::FieldCodec<global::Metaonnx.GraphItem> _repeated_elseFlow_codec
      = pb::FieldCodec.ForMessage(26, global::Metaonnx.GraphItem.Parser);
  private readonly pbc::RepeatedField<global::Metaonnx.GraphItem> elseFlow_ = new pbc::RepeatedField<global::Metaonnx.GraphItem>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public pbc::RepeatedField<global::Metaonnx.GraphItem> ElseFlow {
    get { return elseFlow_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as ConditionalBranch);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool Equals(ConditionalBranch other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (ConditionId != other.ConditionId) return false;
    // Lists compare element by element in order, so the same items in a different order make two
    // branches unequal.
    if(!thenFlow_.Equals(other.thenFlow_)) return false;
    if(!elseFlow_.Equals(other.elseFlow_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    // An empty ConditionId adds nothing to the hash, matching its role as the unset value; the
    // remaining parts are combined with XOR.
    if (ConditionId.Length != 0) hash ^= ConditionId.GetHashCode();
    hash ^= thenFlow_.GetHashCode();
    hash ^= elseFlow_.GetHashCode();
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
    // An empty ConditionId is skipped, so after a parse an empty identifier cannot be told apart
    // from a missing one. Tag 10 is (1 << 3) | 2, a length-delimited field 1.
    if (ConditionId.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(ConditionId);
    }
    // Each list writes one tagged record per item in list order, and an empty list writes nothing.
    thenFlow_.WriteTo(ref output, _repeated_thenFlow_codec);
    elseFlow_.WriteTo(ref output, _repeated_elseFlow_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (ConditionId.Length != 0) {
      // One byte for tag 10, plus the length prefix and the UTF-8 bytes: ConditionId "ab" gives 1
      // + (1 + 2) = 4. This count has to agree with InternalWriteTo, because it becomes the length
      // prefix when this message is nested.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ConditionId);
    }
    size += thenFlow_.CalculateSize(_repeated_thenFlow_codec);
    size += elseFlow_.CalculateSize(_repeated_elseFlow_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(ConditionalBranch other) {
    if (other == null) {
      return;
    }
    // Only a non-empty incoming ConditionId overwrites this one, so merging in a message with an
    // empty identifier keeps the current value.
    if (other.ConditionId.Length != 0) {
      ConditionId = other.ConditionId;
    }
    // Lists are appended, not replaced: merging 3 then-items into a branch that has 2 leaves 5,
    // with the existing 2 first.
    thenFlow_.Add(other.thenFlow_);
    elseFlow_.Add(other.elseFlow_);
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
    // ReadTag returns 0 at the end of this message's data, which ends the loop. A string tag that
    // appears twice keeps the later value, while each list tag adds one more item.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          // Unrecognized tags are kept in _unknownFields rather than dropped, so InternalWriteTo
          // writes them back out and CalculateSize counts them.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          ConditionId = input.ReadString();
          break;
        }
        case 18: {
          thenFlow_.AddEntriesFrom(ref input, _repeated_thenFlow_codec);
          break;
        }
        case 26: {
          elseFlow_.AddEntriesFrom(ref input, _repeated_elseFlow_codec);
          break;
        }
      }
    }
  }
}

#endregion
}

#endregion Designer generated code
