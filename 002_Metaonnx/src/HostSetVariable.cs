/*
 * Defines the HostSetVariable protocol buffer message, made up of a destination host string and
 * one ValueRef, read and written in protocol buffer binary form. WriteTo and the static Parser
 * hand off to InternalWriteTo and InternalMergeFrom, and CalculateSize has to count the same bytes
 * InternalWriteTo writes. An empty DestHost and a null Value both mean absent and are left out of
 * the output and the hash. Unrecognized tags are kept in _unknownFields and written back out.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Metaonnx {

  #region Messages
  public sealed partial class HostSetVariable : pb::IMessage<HostSetVariable>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<HostSetVariable> _parser = new pb::MessageParser<HostSetVariable>(() => new HostSetVariable());
    /// <summary>
    /// Null until parsing meets a tag the switch below doesn't handle.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<HostSetVariable> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 10 is this message's position among the message types of the MetaGraphReflection
      // file descriptor and must stay in step with it.
      get { return global::Metaonnx.MetaGraphReflection.Descriptor.MessageTypes[10]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public HostSetVariable() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public HostSetVariable(HostSetVariable other) : this() {
      // DestHost is an immutable string and can be shared, while Value is cloned so that later
      // changes to the copy's value don't reach the original.
      destHost_ = other.destHost_;
      value_ = other.value_ != null ? other.value_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public HostSetVariable Clone() {
      return new HostSetVariable(this);
    }

    /// <summary>Field number for the "dest_host" field.</summary>
    public const int DestHostFieldNumber = 1;
    private string destHost_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string DestHost {
      get { return destHost_; }
      set {
        // Null throws; the empty string is the unset state and is skipped on output.
        destHost_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "value" field.</summary>
    public const int ValueFieldNumber = 2;
    /// <summary>
    /// Null means no value was set; the setter accepts null to clear it.
    /// </summary>
    private global::Metaonnx.ValueRef value_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Metaonnx.ValueRef Value {
      get { return value_; }
      set {
        value_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as HostSetVariable);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(HostSetVariable other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (DestHost != other.DestHost) return false;
      // Values are compared by content through object.Equals, which also treats two nulls as
      // equal.
      if (!object.Equals(Value, other.Value)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Skips unset fields the same way InternalWriteTo does, so a message with both fields unset
      // and no unknown fields hashes to 1.
      int hash = 1;
      if (DestHost.Length != 0) hash ^= DestHost.GetHashCode();
      if (value_ != null) hash ^= Value.GetHashCode();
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
      // Tag 10 is field 1 and tag 18 is field 2, both length-delimited. Example: a DestHost of 3
      // UTF-8 bytes writes 10, then 3, then those 3 bytes.
      if (DestHost.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(DestHost);
      }
      if (value_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(Value);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      // Each branch must match a branch in InternalWriteTo, adding 1 tag byte plus the
      // length-prefixed payload.
      if (DestHost.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DestHost);
      }
      if (value_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Value);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(HostSetVariable other) {
      if (other == null) {
        return;
      }
      // DestHost is copied only when non-empty, so a merge can't clear it.
      if (other.DestHost.Length != 0) {
        DestHost = other.DestHost;
      }
      // Merges into the existing ValueRef, creating an empty one first if needed, instead of
      // replacing it.
      if (other.value_ != null) {
        if (value_ == null) {
          Value = new global::Metaonnx.ValueRef();
        }
        Value.MergeFrom(other.Value);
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
      // Runs until ReadTag returns 0 at the end of this message's bytes; if a tag appears twice,
      // DestHost keeps the last string read.
      while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Unrecognized tags are stored so they survive a round trip.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            DestHost = input.ReadString();
            break;
          }
          case 18: {
            // A repeated tag 18 merges into the value already read, the same rule MergeFrom
            // follows.
            if (value_ == null) {
              Value = new global::Metaonnx.ValueRef();
            }
            input.ReadMessage(Value);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
