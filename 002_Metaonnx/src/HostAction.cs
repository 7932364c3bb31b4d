/*
 * Holds one host-side action as a protobuf message in which at most one of nine sub-messages is
 * set at a time. Two shared fields track it: one holds the active sub-message and an enum names
 * which member that is. Each typed property reads through that pair and returns its sub-message
 * only when the case matches. Each setter overwrites both fields, so assigning one member drops
 * whichever was set before. Serialization writes only the active member with its tag, plus any
 * unknown fields kept from parsing, while parsing and MergeFrom fold incoming data into the active
 * member or switch the case.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Metaonnx {

  /// <summary>
  /// The oneof members use field numbers 1 to 4, 10 to 12, 30 and 40, and the ActionOneofCase
  /// values reuse those same numbers, so a case value cast to int equals its field number.
  /// </summary>
  public sealed class HostAction : pb::IMessage<HostAction>
      , pb::IBufferMessage
  {
    /// <summary>
    /// A single shared parser whose factory builds a fresh empty HostAction for every parse, so
    /// parsed instances never share state through it.
    /// </summary>
    private static readonly pb::MessageParser<HostAction> _parser = new pb::MessageParser<HostAction>(() => new HostAction());
    /// <summary>
    /// Collects fields read from the wire whose tags match no known member, so they can be written
    /// back unchanged. It stays null until such a field is read or merged in.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<HostAction> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up this type as entry 4 of the message list in MetaGraphReflection's file
      // descriptor, so the list order must keep this message at that position.
      get { return global::Metaonnx.MetaGraphReflection.Descriptor.MessageTypes[4]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public HostAction() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public HostAction(HostAction other) : this() {
      // Only the active member is copied, by calling its Clone, so the copy never shares that
      // sub-message object with the source. When the source case is None, no branch runs and the
      // copy keeps no member.
      switch (other.ActionCase) {
        case ActionOneofCase.TensorToHost:
          TensorToHost = other.TensorToHost.Clone();
          break;
        case ActionOneofCase.HostToTensor:
          HostToTensor = other.HostToTensor.Clone();
          break;
        case ActionOneofCase.TensorCopy:
          TensorCopy = other.TensorCopy.Clone();
          break;
        case ActionOneofCase.TensorRename:
          TensorRename = other.TensorRename.Clone();
          break;
        case ActionOneofCase.HostBinop:
          HostBinop = other.HostBinop.Clone();
          break;
        case ActionOneofCase.HostSet:
          HostSet = other.HostSet.Clone();
          break;
        case ActionOneofCase.HostRemove:
          HostRemove = other.HostRemove.Clone();
          break;
        case ActionOneofCase.TensorCreate:
          TensorCreate = other.TensorCreate.Clone();
          break;
        case ActionOneofCase.Callback:
          Callback = other.Callback.Clone();
          break;
      }

      // Unknown fields are copied as well, so a cloned message serializes to the same bytes as its
      // source.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public HostAction Clone() {
      return new HostAction(this);
    }

    /// <summary>Field number for the "tensor_to_host" field.</summary>
    public const int TensorToHostFieldNumber = 1;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Metaonnx.TensorToHost TensorToHost {
      // The getter returns null whenever another member, or none, is active, even though the
      // shared object field may hold a value of a different type. This makes reading an inactive
      // member harmless.
      get { return actionCase_ == ActionOneofCase.TensorToHost ? (global::Metaonnx.TensorToHost) action_ : null; }
      set {
        // Assigning null clears the whole oneof to None rather than leaving a case with no value.
        // This keeps the rule that the stored object is non-null exactly when the case is not
        // None.
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.TensorToHost;
      }
    }

    /// <summary>Field number for the "host_to_tensor" field.</summary>
    public const int HostToTensorFieldNumber = 2;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Metaonnx.HostToTensor HostToTensor {
      get { return actionCase_ == ActionOneofCase.HostToTensor ? (global::Metaonnx.HostToTensor) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.HostToTensor;
      }
    }

    /// <summary>Field number for the "tensor_copy" field.</summary>
    public const int TensorCopyFieldNumber = 3;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Metaonnx.TensorCopy TensorCopy {
      get { return actionCase_ == ActionOneofCase.TensorCopy ? (global::Metaonnx.TensorCopy) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.TensorCopy;
      }
    }

    /// <summary>Field number for the "tensor_rename" field.</summary>
    public const int TensorRenameFieldNumber = 4;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Metaonnx.TensorRename TensorRename {
      get { return actionCase_ == ActionOneofCase.TensorRename ? (global::Metaonnx.TensorRename) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.TensorRename;
      }
    }

    /// <summary>Field number for the "host_binop" field.</summary>
    public const int HostBinopFieldNumber = 10;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Metaonnx.HostBinaryOp HostBinop {
      get { return actionCase_ == ActionOneofCase.HostBinop ? (global::Metaonnx.HostBinaryOp) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.HostBinop;
      }
    }

    /// <summary>Field number for the "host_set" field.</summary>
    public const int HostSetFieldNumber = 11;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Metaonnx.HostSetVariable HostSet {
      get { return actionCase_ == ActionOneofCase.HostSet ? (global::Metaonnx.HostSetVariable) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.HostSet;
      }
    }

    /// <summary>Field number for the "host_remove" field.</summary>
    public const int HostRemoveFieldNumber = 12;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Metaonnx.HostVarRef HostRemove {
      get { return actionCase_ == ActionOneofCase.HostRemove ? (global::Metaonnx.HostVarRef) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.HostRemove;
      }
    }

    /// <summary>Field number for the "tensor_create" field.</summary>
    public const int TensorCreateFieldNumber = 30;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Metaonnx.TensorCreate TensorCreate {
      get { return actionCase_ == ActionOneofCase.TensorCreate ? (global::Metaonnx.TensorCreate) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.TensorCreate;
      }
    }

    /// <summary>Field number for the "callback" field.</summary>
    public const int CallbackFieldNumber = 40;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Metaonnx.HostCallback Callback {
      get { return actionCase_ == ActionOneofCase.Callback ? (global::Metaonnx.HostCallback) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.Callback;
      }
    }

    /// <summary>
    /// Shared storage for whichever sub-message is active. Its runtime type must match actionCase_,
    /// because each getter casts it to the member's type after checking the case.
    /// </summary>
    private object action_;
    /// <summary>Enum of possible cases for the "action" oneof.</summary>
    public enum ActionOneofCase {
      /// <summary>
      /// None means no member is set. It is the default for a new message and the result of
      /// ClearAction or of assigning null to any member.
      /// </summary>
      None = 0,
      TensorToHost = 1,
      HostToTensor = 2,
      TensorCopy = 3,
      TensorRename = 4,
      HostBinop = 10,
      HostSet = 11,
      HostRemove = 12,
      TensorCreate = 30,
      Callback = 40,
    }
    /// <summary>
    /// Names the member held in action_. The default value None is what a fresh message starts
    /// with.
    /// </summary>
    private ActionOneofCase actionCase_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ActionOneofCase ActionCase {
      get { return actionCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearAction() {
      // Both fields are reset together so that no getter can later see a stale object paired with
      // a case.
      actionCase_ = ActionOneofCase.None;
      action_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as HostAction);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(HostAction other) {
      // A null argument, including a non-HostAction passed through the object overload, compares
      // as unequal.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Each inactive getter returns null on both sides, so in practice only the active member's
      // own Equals decides the result. If the two messages have different active members, the
      // first mismatching pair is non-null against null and fails here.
      if (!object.Equals(TensorToHost, other.TensorToHost)) return false;
      if (!object.Equals(HostToTensor, other.HostToTensor)) return false;
      if (!object.Equals(TensorCopy, other.TensorCopy)) return false;
      if (!object.Equals(TensorRename, other.TensorRename)) return false;
      if (!object.Equals(HostBinop, other.HostBinop)) return false;
      if (!object.Equals(HostSet, other.HostSet)) return false;
      if (!object.Equals(HostRemove, other.HostRemove)) return false;
      if (!object.Equals(TensorCreate, other.TensorCreate)) return false;
      if (!object.Equals(Callback, other.Callback)) return false;
      // The cases are also compared directly. This means two messages with no member set still
      // reach the unknown-field comparison.
      if (ActionCase != other.ActionCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // The hash starts at 1, mixes in the active member's hash, then the case number. For
      // example, a message with nothing set and no unknown fields gives 1 ^ 0 = 1.
      int hash = 1;
      if (actionCase_ == ActionOneofCase.TensorToHost) hash ^= TensorToHost.GetHashCode();
      if (actionCase_ == ActionOneofCase.HostToTensor) hash ^= HostToTensor.GetHashCode();
      if (actionCase_ == ActionOneofCase.TensorCopy) hash ^= TensorCopy.GetHashCode();
      if (actionCase_ == ActionOneofCase.TensorRename) hash ^= TensorRename.GetHashCode();
      if (actionCase_ == ActionOneofCase.HostBinop) hash ^= HostBinop.GetHashCode();
      if (actionCase_ == ActionOneofCase.HostSet) hash ^= HostSet.GetHashCode();
      if (actionCase_ == ActionOneofCase.HostRemove) hash ^= HostRemove.GetHashCode();
      if (actionCase_ == ActionOneofCase.TensorCreate) hash ^= TensorCreate.GetHashCode();
      if (actionCase_ == ActionOneofCase.Callback) hash ^= Callback.GetHashCode();
      // The case number is mixed in so that equal sub-message hashes under different members still
      // tend to differ. For instance, HostBinop contributes 10 and Callback contributes 40.
      hash ^= (int) actionCase_;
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
      // Hands off to the stream, which calls InternalWriteTo below to write the bytes.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Only one of these branches can match, so at most one member is written. Each tag byte is
      // the field number shifted left three bits with wire type 2 (length-delimited) added. For
      // example, field 1 gives 8 + 2 = 10, and field 10 gives 80 + 2 = 82.
      if (actionCase_ == ActionOneofCase.TensorToHost) {
        output.WriteRawTag(10);
        output.WriteMessage(TensorToHost);
      }
      if (actionCase_ == ActionOneofCase.HostToTensor) {
        output.WriteRawTag(18);
        output.WriteMessage(HostToTensor);
      }
      if (actionCase_ == ActionOneofCase.TensorCopy) {
        output.WriteRawTag(26);
        output.WriteMessage(TensorCopy);
      }
      if (actionCase_ == ActionOneofCase.TensorRename) {
        output.WriteRawTag(34);
        output.WriteMessage(TensorRename);
      }
      if (actionCase_ == ActionOneofCase.HostBinop) {
        output.WriteRawTag(82);
        output.WriteMessage(HostBinop);
      }
      if (actionCase_ == ActionOneofCase.HostSet) {
        output.WriteRawTag(90);
        output.WriteMessage(HostSet);
      }
      if (actionCase_ == ActionOneofCase.HostRemove) {
        output.WriteRawTag(98);
        output.WriteMessage(HostRemove);
      }
      if (actionCase_ == ActionOneofCase.TensorCreate) {
        // Field 30 gives the tag 242, which needs two varint bytes. The low seven bits with the
        // continuation bit set give 242, and the remaining bits give 1.
        output.WriteRawTag(242, 1);
        output.WriteMessage(TensorCreate);
      }
      if (actionCase_ == ActionOneofCase.Callback) {
        // Field 40 gives the tag 322, written as the two varint bytes 194 (66 plus the
        // continuation bit) and 2.
        output.WriteRawTag(194, 2);
        output.WriteMessage(Callback);
      }
      // Unknown fields are written last, after the known member, keeping whatever was preserved
      // during parsing.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (actionCase_ == ActionOneofCase.TensorToHost) {
        // The size counts one byte for the tag plus ComputeMessageSize, which covers the length
        // prefix and the sub-message body. The two counts must stay in step with the raw tags
        // written in InternalWriteTo.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(TensorToHost);
      }
      if (actionCase_ == ActionOneofCase.HostToTensor) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(HostToTensor);
      }
      if (actionCase_ == ActionOneofCase.TensorCopy) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(TensorCopy);
      }
      if (actionCase_ == ActionOneofCase.TensorRename) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(TensorRename);
      }
      if (actionCase_ == ActionOneofCase.HostBinop) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(HostBinop);
      }
      if (actionCase_ == ActionOneofCase.HostSet) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(HostSet);
      }
      if (actionCase_ == ActionOneofCase.HostRemove) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(HostRemove);
      }
      if (actionCase_ == ActionOneofCase.TensorCreate) {
        // Fields 30 and 40 have tags above 127, so their tags take two bytes instead of one. This
        // matches the two-byte raw tags written above.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(TensorCreate);
      }
      if (actionCase_ == ActionOneofCase.Callback) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Callback);
      }
      // Adds the encoded size of any preserved unknown fields, matching what InternalWriteTo
      // appends.
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(HostAction other) {
      // Merging in null is a no-op and leaves this message unchanged.
      if (other == null) {
        return;
      }
      // When the other message has no member set, nothing about the oneof changes here. Only the
      // unknown fields are merged below.
      switch (other.ActionCase) {
        case ActionOneofCase.TensorToHost:
          // The getter returns null unless this member is already active. In that case a new empty
          // sub-message is assigned first, which switches the case and discards any other member.
          // When the same member is already active, the incoming fields are merged into the
          // existing sub-message object in place.
          if (TensorToHost == null) {
            TensorToHost = new global::Metaonnx.TensorToHost();
          }
          TensorToHost.MergeFrom(other.TensorToHost);
          break;
        case ActionOneofCase.HostToTensor:
          if (HostToTensor == null) {
            HostToTensor = new global::Metaonnx.HostToTensor();
          }
          HostToTensor.MergeFrom(other.HostToTensor);
          break;
        case ActionOneofCase.TensorCopy:
          if (TensorCopy == null) {
            TensorCopy = new global::Metaonnx.TensorCopy();
          }
          TensorCopy.MergeFrom(other.TensorCopy);
          break;
        case ActionOneofCase.TensorRename:
          if (TensorRename == null) {
            TensorRename = new global::Metaonnx.TensorRename();
          }
          TensorRename.MergeFrom(other.TensorRename);
          break;
        case ActionOneofCase.HostBinop:
          if (HostBinop == null) {
            HostBinop = new global::Metaonnx.HostBinaryOp();
          }
          HostBinop.MergeFrom(other.HostBinop);
          break;
        case ActionOneofCase.HostSet:
          if (HostSet == null) {
            HostSet = new global::Metaonnx.HostSetVariable();
          }
          HostSet.MergeFrom(other.HostSet);
          break;
        case ActionOneofCase.HostRemove:
          if (HostRemove == null) {
            HostRemove = new global::Metaonnx.HostVarRef();
          }
          HostRemove.MergeFrom(other.HostRemove);
          break;
        case ActionOneofCase.TensorCreate:
          if (TensorCreate == null) {
            TensorCreate = new global::Metaonnx.TensorCreate();
          }
          TensorCreate.MergeFrom(other.TensorCreate);
          break;
        case ActionOneofCase.Callback:
          if (Callback == null) {
            Callback = new global::Metaonnx.HostCallback();
          }
          Callback.MergeFrom(other.Callback);
          break;
      }

      // Unknown fields from both messages are combined, so any field preserved by either side
      // survives the merge.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Hands off to the stream, which parses through InternalMergeFrom below.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the current input or message limit, which ends the loop.
      // Each nonzero tag is handled and the loop continues.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any tag not listed, including a known field number sent with an unexpected wire
            // type, is kept as an unknown field instead of being rejected.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          // Each case label is the full decoded tag, not the field number. This is why fields 30
          // and 40 appear as 242 and 322 rather than as two-byte sequences.
          case 10: {
            global::Metaonnx.TensorToHost subBuilder = new global::Metaonnx.TensorToHost();
            // If the same member appears more than once on the wire, its earlier contents are
            // copied into the new builder first, so later occurrences merge into earlier ones. If
            // a different member was active, it is dropped when the builder is assigned.
            if (actionCase_ == ActionOneofCase.TensorToHost) {
              subBuilder.MergeFrom(TensorToHost);
            }
            // The builder is filled before being assigned. If ReadMessage throws partway, the
            // property this branch assigns is never reached, and the message keeps the member it
            // held before this field.
            input.ReadMessage(subBuilder);
            TensorToHost = subBuilder;
            break;
          }
          case 18: {
            global::Metaonnx.HostToTensor subBuilder = new global::Metaonnx.HostToTensor();
            if (actionCase_ == ActionOneofCase.HostToTensor) {
              subBuilder.MergeFrom(HostToTensor);
            }
            input.ReadMessage(subBuilder);
            HostToTensor = subBuilder;
            break;
          }
          case 26: {
            global::Metaonnx.TensorCopy subBuilder = new global::Metaonnx.TensorCopy();
            if (actionCase_ == ActionOneofCase.TensorCopy) {
              subBuilder.MergeFrom(TensorCopy);
            }
            input.ReadMessage(subBuilder);
            TensorCopy = subBuilder;
            break;
          }
          case 34: {
            global::Metaonnx.TensorRename subBuilder = new global::Metaonnx.TensorRename();
            if (actionCase_ == ActionOneofCase.TensorRename) {
              subBuilder.MergeFrom(TensorRename);
            }
            input.ReadMessage(subBuilder);
            TensorRename = subBuilder;
            break;
          }
          case 82: {
            global::Metaonnx.HostBinaryOp subBuilder = new global::Metaonnx.HostBinaryOp();
            if (actionCase_ == ActionOneofCase.HostBinop) {
              subBuilder.MergeFrom(HostBinop);
            }
            input.ReadMessage(subBuilder);
            HostBinop = subBuilder;
            break;
          }
          case 90: {
            global::Metaonnx.HostSetVariable subBuilder = new global::Metaonnx.HostSetVariable();
            if (actionCase_ == ActionOneofCase.HostSet) {
              subBuilder.MergeFrom(HostSet);
            }
            input.ReadMessage(subBuilder);
            HostSet = subBuilder;
            break;
          }
          case 98: {
            global::Metaonnx.HostVarRef subBuilder = new global::Metaonnx.HostVarRef();
            if (actionCase_ == ActionOneofCase.HostRemove) {
              subBuilder.MergeFrom(HostRemove);
            }
            input.ReadMessage(subBuilder);
            HostRemove = subBuilder;
            break;
          }
          // Tag 242 is field 30 with wire type 2 and fills the TensorCreate member.
          case 242: {
            global::Metaonnx.TensorCreate subBuilder = new global::Metaonnx.TensorCreate();
            if (actionCase_ == ActionOneofCase.TensorCreate) {
              subBuilder.MergeFrom(TensorCreate);
            }
            input.ReadMessage(subBuilder);
            TensorCreate = subBuilder;
            break;
          }
          // Tag 322 is field 40 with wire type 2 and fills the Callback member. Like every other
          // branch, it replaces the active member unless Callback was already set.
          case 322: {
            global::Metaonnx.HostCallback subBuilder = new global::Metaonnx.HostCallback();
            if (actionCase_ == ActionOneofCase.Callback) {
              subBuilder.MergeFrom(Callback);
            }
            input.ReadMessage(subBuilder);
            Callback = subBuilder;
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
