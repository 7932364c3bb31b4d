/*
 * Holds a protobuf message with a string Name (field 1) and an int64 Dim (field 2), and implements
 * its copy, equality, hashing, sizing, binary writing and parsing. Name uses implicit presence: an
 * empty string counts as unset, so it is not written, hashed or merged. Dim uses explicit presence
 * kept in bit 0 of _hasBits0, so a Dim set to 0 is still written, while a cleared Dim reads back
 * as 0. WriteTo and MergeFrom(CodedInputStream) pass through the library to InternalWriteTo and
 * InternalMergeFrom, and CalculateSize must count exactly the bytes InternalWriteTo emits. Fields
 * the parser does not recognize are kept in _unknownFields and written back out.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Metaonnx {

  #region Messages
  public sealed partial class TensorRef : pb::IMessage<TensorRef>
      , pb::IBufferMessage
  {
    /// <summary>
    /// One shared parser for all callers; its factory creates a fresh, empty TensorRef for each
    /// parse.
    /// </summary>
    private static readonly pb::MessageParser<TensorRef> _parser = new pb::MessageParser<TensorRef>(() => new TensorRef());
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Presence bits for explicitly tracked fields, of which only bit 0 (Dim) is used. The copy
    /// constructor copies them, so a clone reports the same HasDim.
    /// </summary>
    private int _hasBits0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<TensorRef> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up the descriptor at position 2 of MetaGraphReflection's message list, so this index
      // has to stay in step with that list.
      get { return global::Metaonnx.MetaGraphReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TensorRef() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TensorRef(TensorRef other) : this() {
      // Strings are immutable, so sharing name_ is enough. Copying _hasBits0 along with dim_ keeps
      // presence and value together.
      _hasBits0 = other._hasBits0;
      name_ = other.name_;
      dim_ = other.dim_;
      // The unknown fields are cloned so that the copy and the source never share one set.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TensorRef Clone() {
      return new TensorRef(this);
    }

    /// <summary>Field number for the "name" field.</summary>
    public const int NameFieldNumber = 1;
    /// <summary>
    /// The empty string is the default and means not set. It is skipped on write, in the hash and
    /// on merge.
    /// </summary>
    private string name_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Name {
      get { return name_; }
      set {
        // Null throws ArgumentNullException; assign an empty string to clear the name instead.
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "dim" field.</summary>
    public const int DimFieldNumber = 2;
    private readonly static long DimDefaultValue = 0L;

    private long dim_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public long Dim {
      // When bit 0 is clear the getter returns DimDefaultValue (0), even if dim_ still holds an
      // older value, for example after ClearDim.
      get { if ((_hasBits0 & 1) != 0) { return dim_; } else { return DimDefaultValue; } }
      set {
        // Any assignment, 0 included, marks Dim as present, so setting Dim = 0 makes the writer
        // emit the two bytes 16, 0.
        _hasBits0 |= 1;
        dim_ = value;
      }
    }
    /// <summary>Gets whether the "dim" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasDim {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "dim" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearDim() {
      // Only the presence bit is reset. dim_ keeps its old value, but the getter hides it.
      _hasBits0 &= ~1;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as TensorRef);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(TensorRef other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Name != other.Name) return false;
      // Only the reported values are compared, so an explicit Dim of 0 and an unset Dim compare
      // equal. The hash stays consistent because 0L hashes to 0.
      if (Dim != other.Dim) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Starts at 1 and XORs in only non-default fields, matching Equals, for which empty names
      // are equal.
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      if (HasDim) hash ^= Dim.GetHashCode();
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
      if (Name.Length != 0) {
        // Tag 10 is field 1 with wire type 2 (length-delimited), computed as (1 << 3) | 2.
        output.WriteRawTag(10);
        output.WriteString(Name);
      }
      if (HasDim) {
        // Tag 16 is field 2 with wire type 0 (varint), computed as (2 << 3) | 0.
        output.WriteRawTag(16);
        output.WriteInt64(Dim);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (Name.Length != 0) {
        // One tag byte, then the length varint, then the UTF-8 bytes. For example, Name "ab" costs
        // 1 + 1 + 2 = 4.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (HasDim) {
        // One tag byte plus the varint. Dim 300 costs 1 + 2 = 3, and any negative Dim uses the
        // full 10-byte varint, giving 11.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Dim);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(TensorRef other) {
      if (other == null) {
        return;
      }
      // An empty Name in other leaves this Name unchanged, so a merge can never clear it.
      if (other.Name.Length != 0) {
        Name = other.Name;
      }
      if (other.HasDim) {
        Dim = other.Dim;
      }
      // Unknown fields from both messages are combined rather than replaced.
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
      // ReadTag returns 0 at the end of the input or of the current length limit, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      // Only exact tags match. Field 1 or 2 arriving with another wire type falls to default and
      // is kept as unknown. A field that repeats overwrites the earlier value, so the last one
      // wins.
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            Name = input.ReadString();
            break;
          }
          case 16: {
            // The value goes through the setter, so a parsed Dim, even 0, sets the presence bit.
            Dim = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
