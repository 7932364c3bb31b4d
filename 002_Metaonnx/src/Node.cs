/*
 * Defines a protobuf message for a graph node with string fields Id, ModelPath and ConditionId,
 * repeated input and output bindings, and two repeated HostAction lists. It also defines two
 * nested binding messages, each pairing a name with a TensorName and a list of DimEntry values.
 * Each message writes itself through WriteTo into InternalWriteTo and reads itself through
 * MergeFrom(CodedInputStream) into InternalMergeFrom, with CalculateSize matching the write path
 * exactly. Each repeated field has one static FieldCodec that is shared by writing, sizing and
 * parsing. The tag in each codec must match its case label in InternalMergeFrom.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Metaonnx {

  #region Messages
  public sealed partial class Node : pb::IMessage<Node>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared by all callers of Node.Parser. The lambda gives each parse a new Node with fresh
    /// empty lists, so nodes from separate parses never share a list.
    /// </summary>
    private static readonly pb::MessageParser<Node> _parser = new pb::MessageParser<Node>(() => new Node());
    /// <summary>
    /// Null until a tag outside 10, 18, 26, 34, 42, 50 and 58 is parsed, or until a merge brings
    /// unknown fields in.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<Node> Parser { get { return _parser; } }

    /// <summary>
    /// Takes entry 14 of MetaGraphReflection's message list. InputBinding and OutputBinding find
    /// their descriptors as NestedTypes[0] and [1] of this one, so this index also decides what the
    /// bindings report.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Metaonnx.MetaGraphReflection.Descriptor.MessageTypes[14]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Node() {
      OnConstruction();
    }

    partial void OnConstruction();

    /// <summary>
    /// Strings are shared. Each of the four repeated fields gets a new RepeatedField from Clone, so
    /// adding or removing entries on the copy leaves this Node's lists unchanged. The readonly list
    /// fields can be reassigned here only because this is a constructor; everywhere else they are
    /// changed in place.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Node(Node other) : this() {
      id_ = other.id_;
      modelPath_ = other.modelPath_;
      inputs_ = other.inputs_.Clone();
      outputs_ = other.outputs_.Clone();
      conditionId_ = other.conditionId_;
      preActions_ = other.preActions_.Clone();
      postActions_ = other.postActions_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Node Clone() {
      return new Node(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    private string id_ = "";
    /// <summary>
    /// The id is written as tag 10 only when non-empty. Null is refused with ArgumentNullException,
    /// so empty is the one unset value.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Id {
      get { return id_; }
      set {
        id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "model_path" field.</summary>
    public const int ModelPathFieldNumber = 2;
    private string modelPath_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string ModelPath {
      get { return modelPath_; }
      set {
        modelPath_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "inputs" field.</summary>
    public const int InputsFieldNumber = 3;
    /// <summary>
    /// Tag 26 is (3 &lt;&lt; 3) | 2, field 3 as length-delimited data. The codec writes this tag
    /// before every InputBinding and parses each one with InputBinding.Parser, so its tag must
    /// equal the case 26 label in InternalMergeFrom.
    /// </summary>
    private static readonly pb::FieldCodec<global::Metaonnx.Node.Types.InputBinding> _repeated_inputs_codec
        = pb::FieldCodec.ForMessage(26, global::Metaonnx.Node.Types.InputBinding.Parser);
    /// <summary>
    /// Readonly and exposed only through a getter, so callers add or clear entries in place and can
    /// never set the list to null. An empty list writes and sizes to zero bytes.
    /// </summary>
    private readonly pbc::RepeatedField<global::Metaonnx.Node.Types.InputBinding> inputs_ = new pbc::RepeatedField<global::Metaonnx.Node.Types.InputBinding>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::Metaonnx.Node.Types.InputBinding> Inputs {
      get { return inputs_; }
    }

    /// <summary>Field number for the "outputs" field.</summary>
    public const int OutputsFieldNumber = 4;
    /// <summary>
    /// Tag 34 is (4 &lt;&lt; 3) | 2. Each OutputBinding is written with this tag and its own length
    /// prefix.
    /// </summary>
    private static readonly pb::FieldCodec<global::Metaonnx.Node.Types.OutputBinding> _repeated_outputs_codec
        = pb::FieldCodec.ForMessage(34, global::Metaonnx.Node.Types.OutputBinding.Parser);
    private readonly pbc::RepeatedField<global::Metaonnx.Node.Types.OutputBinding> outputs_ = new pbc::RepeatedField<global::Metaonnx.Node.Types.OutputBinding>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::Metaonnx.Node.Types.OutputBinding> Outputs {
      get { return outputs_; }
    }

    /// <summary>Field number for the "condition_id" field.</summary>
    public const int ConditionIdFieldNumber = 5;
    /// <summary>
    /// Sent as tag 42, that is (5 &lt;&lt; 3) | 2, and only when non-empty. Like Id and ModelPath,
    /// a later value in the input replaces an earlier one.
    /// </summary>
    private string conditionId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string ConditionId {
      get { return conditionId_; }
      set {
        conditionId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "pre_actions" field.</summary>
    public const int PreActionsFieldNumber = 6;
    /// <summary>
    /// Tag 50 is (6 &lt;&lt; 3) | 2. HostAction elements are read back with HostAction.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::Metaonnx.HostAction> _repeated_preActions_codec
        = pb::FieldCodec.ForMessage(50, global::Metaonnx.HostAction.Parser);
    private readonly pbc::RepeatedField<global::Metaonnx.HostAction> preActions_ = new pbc::RepeatedField<global::Metaonnx.HostAction>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::Metaonnx.HostAction> PreActions {
      get { return preActions_; }
    }

    /// <summary>Field number for the "post_actions" field.</summary>
    public const int PostActionsFieldNumber = 7;
    /// <summary>
    /// Tag 58 is (7 &lt;&lt; 3) | 2. It uses the same element type as PreActions, but its own field
    /// number keeps the two lists apart on the wire.
    /// </summary>
    private static readonly pb::FieldCodec<global::Metaonnx.HostAction> _repeated_postActions_codec
        = pb::FieldCodec.ForMessage(58, global::Metaonnx.HostAction.Parser);
    private readonly pbc::RepeatedField<global::Metaonnx.HostAction> postActions_ = new pbc::RepeatedField<global::Metaonnx.HostAction>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::Metaonnx.HostAction> PostActions {
      get { return postActions_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as Node);
    }

    /// <summary>
    /// RepeatedField.Equals compares count and then each element in order. Two nodes whose inputs
    /// hold the same bindings in a different order are therefore not equal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(Node other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Id != other.Id) return false;
      if (ModelPath != other.ModelPath) return false;
      if(!inputs_.Equals(other.inputs_)) return false;
      if(!outputs_.Equals(other.outputs_)) return false;
      if (ConditionId != other.ConditionId) return false;
      if(!preActions_.Equals(other.preActions_)) return false;
      if(!postActions_.Equals(other.postActions_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// The repeated fields are XORed in without a check, because an empty list still has a fixed
    /// hash. Equal nodes therefore get equal hashes whether or not their lists are empty.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (Id.Length != 0) hash ^= Id.GetHashCode();
      if (ModelPath.Length != 0) hash ^= ModelPath.GetHashCode();
      hash ^= inputs_.GetHashCode();
      hash ^= outputs_.GetHashCode();
      if (ConditionId.Length != 0) hash ^= ConditionId.GetHashCode();
      hash ^= preActions_.GetHashCode();
      hash ^= postActions_.GetHashCode();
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

    /// <summary>
    /// Writes in field-number order, 1 through 7, and skips empty strings. Each repeated field
    /// writes one tag, length and body per element, so a Node with two inputs emits tag 26 twice.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (Id.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Id);
      }
      if (ModelPath.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(ModelPath);
      }
      inputs_.WriteTo(ref output, _repeated_inputs_codec);
      outputs_.WriteTo(ref output, _repeated_outputs_codec);
      if (ConditionId.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(ConditionId);
      }
      preActions_.WriteTo(ref output, _repeated_preActions_codec);
      postActions_.WriteTo(ref output, _repeated_postActions_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    /// <summary>
    /// The size for a repeated field includes the tag and length prefix of every element. For a
    /// Node with only Id "n1" set, the total is 1 tag byte + 1 length byte + 2 bytes = 4.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (Id.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Id);
      }
      if (ModelPath.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ModelPath);
      }
      size += inputs_.CalculateSize(_repeated_inputs_codec);
      size += outputs_.CalculateSize(_repeated_outputs_codec);
      if (ConditionId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ConditionId);
      }
      size += preActions_.CalculateSize(_repeated_preActions_codec);
      size += postActions_.CalculateSize(_repeated_postActions_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Strings in other replace ours only when non-empty. Each repeated list appends other's
    /// elements after ours, so merging a node with two inputs into one with one input leaves three.
    /// A null argument is a no-op.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(Node other) {
      if (other == null) {
        return;
      }
      if (other.Id.Length != 0) {
        Id = other.Id;
      }
      if (other.ModelPath.Length != 0) {
        ModelPath = other.ModelPath;
      }
      inputs_.Add(other.inputs_);
      outputs_.Add(other.outputs_);
      if (other.ConditionId.Length != 0) {
        ConditionId = other.ConditionId;
      }
      preActions_.Add(other.preActions_);
      postActions_.Add(other.postActions_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    /// <summary>
    /// Each occurrence of tag 26, 34, 50 or 58 appends elements through AddEntriesFrom, so the
    /// order of the lists follows the stream. A repeated string tag keeps the last value. Reading
    /// ends when ReadTag returns 0 or when an end-group tag (wire type 4) appears.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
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
            Id = input.ReadString();
            break;
          }
          case 18: {
            ModelPath = input.ReadString();
            break;
          }
          case 26: {
            inputs_.AddEntriesFrom(ref input, _repeated_inputs_codec);
            break;
          }
          case 34: {
            outputs_.AddEntriesFrom(ref input, _repeated_outputs_codec);
            break;
          }
          case 42: {
            ConditionId = input.ReadString();
            break;
          }
          case 50: {
            preActions_.AddEntriesFrom(ref input, _repeated_preActions_codec);
            break;
          }
          case 58: {
            postActions_.AddEntriesFrom(ref input, _repeated_postActions_codec);
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the Node message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static partial class Types {
      public sealed partial class InputBinding : pb::IMessage<InputBinding>
          , pb::IBufferMessage
      {
        /// <summary>
        /// One parser for all InputBinding reads. It builds a fresh instance for each message,
        /// including each element of Node.Inputs.
        /// </summary>
        private static readonly pb::MessageParser<InputBinding> _parser = new pb::MessageParser<InputBinding>(() => new InputBinding());
        private pb::UnknownFieldSet _unknownFields;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pb::MessageParser<InputBinding> Parser { get { return _parser; } }

        /// <summary>
        /// Resolved as the first nested type under Node's descriptor, so it depends on
        /// Node.Descriptor's index as well.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pbr::MessageDescriptor Descriptor {
          get { return global::Metaonnx.Node.Descriptor.NestedTypes[0]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public InputBinding() {
          OnConstruction();
        }

        partial void OnConstruction();

        /// <summary>
        /// Names are shared string references. Dims gets its own list through Clone, so the copy's
        /// dimension list can be edited without touching this one.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public InputBinding(InputBinding other) : this() {
          inputName_ = other.inputName_;
          tensorName_ = other.tensorName_;
          dims_ = other.dims_.Clone();
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public InputBinding Clone() {
          return new InputBinding(this);
        }

        /// <summary>Field number for the "input_name" field.</summary>
        public const int InputNameFieldNumber = 1;
        private string inputName_ = "";
        /// <summary>
        /// Written as tag 10 only when non-empty, and null is rejected. A later tag 10 in the input
        /// replaces the value.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public string InputName {
          get { return inputName_; }
          set {
            inputName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Field number for the "tensor_name" field.</summary>
        public const int TensorNameFieldNumber = 2;
        private string tensorName_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public string TensorName {
          get { return tensorName_; }
          set {
            tensorName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Field number for the "dims" field.</summary>
        public const int DimsFieldNumber = 3;
        /// <summary>
        /// Tag 26 here means field 3 of InputBinding. It has the same number as Node's inputs tag,
        /// but it is read inside this message's own length-delimited scope, so the two never clash.
        /// </summary>
        private static readonly pb::FieldCodec<global::Metaonnx.DimEntry> _repeated_dims_codec
            = pb::FieldCodec.ForMessage(26, global::Metaonnx.DimEntry.Parser);
        private readonly pbc::RepeatedField<global::Metaonnx.DimEntry> dims_ = new pbc::RepeatedField<global::Metaonnx.DimEntry>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public pbc::RepeatedField<global::Metaonnx.DimEntry> Dims {
          get { return dims_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other) {
          return Equals(other as InputBinding);
        }

        /// <summary>
        /// The Dims list must match element by element and in order. Unknown fields take part as
        /// well, so two bindings that differ only in unknown data are not equal.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(InputBinding other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          if (InputName != other.InputName) return false;
          if (TensorName != other.TensorName) return false;
          if(!dims_.Equals(other.dims_)) return false;
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode() {
          int hash = 1;
          if (InputName.Length != 0) hash ^= InputName.GetHashCode();
          if (TensorName.Length != 0) hash ^= TensorName.GetHashCode();
          hash ^= dims_.GetHashCode();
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

        /// <summary>
        /// Writes InputName, then TensorName, then one tag-26 record per DimEntry. An all-default
        /// binding with no unknown fields writes zero bytes.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          if (InputName.Length != 0) {
            output.WriteRawTag(10);
            output.WriteString(InputName);
          }
          if (TensorName.Length != 0) {
            output.WriteRawTag(18);
            output.WriteString(TensorName);
          }
          dims_.WriteTo(ref output, _repeated_dims_codec);
          if (_unknownFields != null) {
            _unknownFields.WriteTo(ref output);
          }
        }

        /// <summary>
        /// For InputName "a", TensorName "b" and no dims, the size is (1 + 1 + 1) + (1 + 1 + 1) = 6
        /// bytes.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize() {
          int size = 0;
          if (InputName.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(InputName);
          }
          if (TensorName.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(TensorName);
          }
          size += dims_.CalculateSize(_repeated_dims_codec);
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        /// <summary>
        /// Non-empty names from other replace ours, and other's dims are appended after ours rather
        /// than replacing them.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(InputBinding other) {
          if (other == null) {
            return;
          }
          if (other.InputName.Length != 0) {
            InputName = other.InputName;
          }
          if (other.TensorName.Length != 0) {
            TensorName = other.TensorName;
          }
          dims_.Add(other.dims_);
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input) {
          input.ReadRawMessage(this);
        }

        /// <summary>
        /// Each tag 26 adds DimEntry values to the end of Dims. Unknown tags go into
        /// _unknownFields, and an end-group tag stops the read.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
          uint tag;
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
                InputName = input.ReadString();
                break;
              }
              case 18: {
                TensorName = input.ReadString();
                break;
              }
              case 26: {
                dims_.AddEntriesFrom(ref input, _repeated_dims_codec);
                break;
              }
            }
          }
        }

      }

      public sealed partial class OutputBinding : pb::IMessage<OutputBinding>
          , pb::IBufferMessage
      {
        /// <summary>
        /// Shared parser for OutputBinding. It also parses each element of Node.Outputs through the
        /// outputs codec.
        /// </summary>
        private static readonly pb::MessageParser<OutputBinding> _parser = new pb::MessageParser<OutputBinding>(() => new OutputBinding());
        private pb::UnknownFieldSet _unknownFields;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pb::MessageParser<OutputBinding> Parser { get { return _parser; } }

        /// <summary>
        /// Second nested type under Node's descriptor. It relies on Node.Descriptor in the same way
        /// InputBinding does.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pbr::MessageDescriptor Descriptor {
          get { return global::Metaonnx.Node.Descriptor.NestedTypes[1]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public OutputBinding() {
          OnConstruction();
        }

        partial void OnConstruction();

        /// <summary>
        /// Shares the two strings and clones the dims list into a new RepeatedField, so the copy's
        /// list and this one's can change independently.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public OutputBinding(OutputBinding other) : this() {
          outputName_ = other.outputName_;
          tensorName_ = other.tensorName_;
          dims_ = other.dims_.Clone();
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public OutputBinding Clone() {
          return new OutputBinding(this);
        }

        /// <summary>Field number for the "output_name" field.</summary>
        public const int OutputNameFieldNumber = 1;
        private string outputName_ = "";
        /// <summary>
        /// Null is rejected with ArgumentNullException. The empty default is left out of the wire
        /// data and the hash.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public string OutputName {
          get { return outputName_; }
          set {
            outputName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Field number for the "tensor_name" field.</summary>
        public const int TensorNameFieldNumber = 2;
        private string tensorName_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public string TensorName {
          get { return tensorName_; }
          set {
            tensorName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Field number for the "dims" field.</summary>
        public const int DimsFieldNumber = 3;
        /// <summary>
        /// Same tag as InputBinding's dims, (3 &lt;&lt; 3) | 2 = 26, because Dims is field 3 in
        /// both messages.
        /// </summary>
        private static readonly pb::FieldCodec<global::Metaonnx.DimEntry> _repeated_dims_codec
            = pb::FieldCodec.ForMessage(26, global::Metaonnx.DimEntry.Parser);
        private readonly pbc::RepeatedField<global::Metaonnx.DimEntry> dims_ = new pbc::RepeatedField<global::Metaonnx.DimEntry>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public pbc::RepeatedField<global::Metaonnx.DimEntry> Dims {
          get { return dims_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other) {
          return Equals(other as OutputBinding);
        }

        /// <summary>
        /// Checks OutputName, then TensorName, then the Dims elements in order, and finally the
        /// unknown fields. The first mismatch returns false.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(OutputBinding other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          if (OutputName != other.OutputName) return false;
          if (TensorName != other.TensorName) return false;
          if(!dims_.Equals(other.dims_)) return false;
          return Equals(_unknownFields, other._unknownFields);
        }

        /// <summary>
        /// Starts from 1 and XORs in each non-empty name and the dims list. Equal bindings hash
        /// alike because empty strings are skipped on both sides.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode() {
          int hash = 1;
          if (OutputName.Length != 0) hash ^= OutputName.GetHashCode();
          if (TensorName.Length != 0) hash ^= TensorName.GetHashCode();
          hash ^= dims_.GetHashCode();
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

        /// <summary>
        /// Writes tags 10 and 18 for the names only when they are non-empty, then the dims records,
        /// then any unknown fields in the order they were kept.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          if (OutputName.Length != 0) {
            output.WriteRawTag(10);
            output.WriteString(OutputName);
          }
          if (TensorName.Length != 0) {
            output.WriteRawTag(18);
            output.WriteString(TensorName);
          }
          dims_.WriteTo(ref output, _repeated_dims_codec);
          if (_unknownFields != null) {
            _unknownFields.WriteTo(ref output);
          }
        }

        /// <summary>
        /// Uses the same terms as the write path. For OutputName "out" alone the size is 1 + 1 + 3
        /// = 5 bytes.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize() {
          int size = 0;
          if (OutputName.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(OutputName);
          }
          if (TensorName.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(TensorName);
          }
          size += dims_.CalculateSize(_repeated_dims_codec);
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        /// <summary>
        /// Replaces names only with non-empty values and appends other's dims after the existing
        /// ones. A null argument leaves this binding unchanged.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(OutputBinding other) {
          if (other == null) {
            return;
          }
          if (other.OutputName.Length != 0) {
            OutputName = other.OutputName;
          }
          if (other.TensorName.Length != 0) {
            TensorName = other.TensorName;
          }
          dims_.Add(other.dims_);
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input) {
          input.ReadRawMessage(this);
        }

        /// <summary>
        /// Reads tags until 0 and returns early on an end-group tag. A repeated name tag keeps the
        /// last string, and each tag 26 appends to Dims.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
          uint tag;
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
                OutputName = input.ReadString();
                break;
              }
              case 18: {
                TensorName = input.ReadString();
                break;
              }
              case 26: {
                dims_.AddEntriesFrom(ref input, _repeated_dims_codec);
                break;
              }
            }
          }
        }

      }

    }
    #endregion

  }

  #endregion

}

#endregion Designer generated code
