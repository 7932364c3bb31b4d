#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Metaonnx {

  /// <summary>Holder for reflection information generated from meta_graph.proto</summary>
  public static partial class MetaGraphReflection {

    #region Descriptor
    /// <summary>File descriptor for meta_graph.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The runtime runs the static constructor before this getter first executes, so callers get
      // the built descriptor rather than null. If the constructor threw, this access and every
      // later one fail with a TypeInitializationException instead.
      get { return descriptor; }
    }
    /// <summary>
    /// This field is assigned only in the static constructor. The runtime runs that constructor
    /// once per type and blocks other threads until it finishes, so all readers share this single
    /// descriptor instance.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The steps must run in this order: decode the bytes first, then build the descriptor from
    /// them. Any exception thrown here leaves the whole class unusable for the rest of the process,
    /// and the Descriptor getter rethrows it as a TypeInitializationException.
    /// </summary>
    static MetaGraphReflection() {
      // The pieces are joined by string.Concat into a single base64 string before decoding, so a
      // piece may end partway through an encoded group. Each piece alone need not be valid base64;
      // only the joined whole must be. Editing, dropping or reordering any piece corrupts the
      // bytes, and FromBase64String then throws a FormatException during type initialization.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChBtZXRhX2dyYXBoLnByb3RvEghtZXRhb25ueCKLAQoIVmFsdWVSZWYSJAoE",
            "aG9zdBgBIAEoCzIULm1ldGFvbm54Lkhvc3RWYXJSZWZIABIlCgZ0ZW5zb3IY",
            "AiABKAsyEy5tZXRhb25ueC5UZW5zb3JSZWZIABIqCgdsaXRlcmFsGAMgASgL",
            "MhcubWV0YW9ubnguU2NhbGFyTGl0ZXJhbEgAQgYKBGtpbmQiGgoKSG9zdFZh",
            "clJlZhIMCgRuYW1lGAEgASgJIjMKCVRlbnNvclJlZhIMCgRuYW1lGAEgASgJ",
            "EhAKA2RpbRgCIAEoA0gAiAEBQgYKBF9kaW0iUAoNU2NhbGFyTGl0ZXJhbBIN",
            "CgNpNjQYASABKANIABINCgNmMzIYAiABKAJIABILCgFiGAMgASgISAASCwoB",
            "cxgEIAEoCUgAQgcKBXZhbHVlIr8DCgpIb3N0QWN0aW9uEjAKDnRlbnNvcl90",
            "b19ob3N0GAEgASgLMhYubWV0YW9ubnguVGVuc29yVG9Ib3N0SAASMAoOaG9z",
            "dF90b190ZW5zb3IYAiABKAsyFi5tZXRhb25ueC5Ib3N0VG9UZW5zb3JIABIr",
            "Cgt0ZW5zb3JfY29weRgDIAEoCzIULm1ldGFvbm54LlRlbnNvckNvcHlIABIv",
            "Cg10ZW5zb3JfcmVuYW1lGAQgASgLMhYubWV0YW9ubnguVGVuc29yUmVuYW1l",
            "SAASLAoKaG9zdF9iaW5vcBgKIAEoCzIWLm1ldGFvbm54Lkhvc3RCaW5hcnlP",
            "cEgAEi0KCGhvc3Rfc2V0GAsgASgLMhkubWV0YW9ubnguSG9zdFNldFZhcmlh",
            "YmxlSAASKwoLaG9zdF9yZW1vdmUYDCABKAsyFC5tZXRhb25ueC5Ib3N0VmFy",
            "UmVmSAASLwoNdGVuc29yX2NyZWF0ZRgeIAEoCzIWLm1ldGFvbm54LlRlbnNv",
            "ckNyZWF0ZUgAEioKCGNhbGxiYWNrGCggASgLMhYubWV0YW9ubnguSG9zdENh",
            "bGxiYWNrSABCCAoGYWN0aW9uIkoKDFRlbnNvclRvSG9zdBIRCglkZXN0X2hv",
            "c3QYASABKAkSJwoKc3JjX3RlbnNvchgCIAEoCzITLm1ldGFvbm54LlRlbnNv",
            "clJlZiJKCgxIb3N0VG9UZW5zb3ISKAoLZGVzdF90ZW5zb3IYASABKAsyEy5t",
            "ZXRhb25ueC5UZW5zb3JSZWYSEAoIc3JjX2hvc3QYAiABKAkiXwoKVGVuc29y",
            "Q29weRIoCgtkZXN0X3RlbnNvchgBIAEoCzITLm1ldGFvbm54LlRlbnNvclJl",
            "ZhInCgpzcmNfdGVuc29yGAIgASgLMhMubWV0YW9ubnguVGVuc29yUmVmIjcK",
            "DFRlbnNvclJlbmFtZRITCgtkZXN0X3RlbnNvchgBIAEoCRISCgpzcmNfdGVu",
            "c29yGAIgASgJItQBCgxIb3N0QmluYXJ5T3ASJQoCb3AYASABKA4yGS5tZXRh",
            "b25ueC5Ib3N0QmluYXJ5T3AuT3ASEQoJZGVzdF9ob3N0GAIgASgJEiAKBGxl",
            "ZnQYAyABKAsyEi5tZXRhb25ueC5WYWx1ZVJlZhIhCgVyaWdodBgEIAEoCzIS",
            "Lm1ldGFvbm54LlZhbHVlUmVmIkUKAk9wEhIKDk9QX1VOU1BFQ0lGSUVEEAAS",
            "BwoDQUREEAESBwoDU1VCEAISBwoDTVVMEAMSBwoDRElWEAQSBwoDTU9EEAUi",
            "RwoPSG9zdFNldFZhcmlhYmxlEhEKCWRlc3RfaG9zdBgBIAEoCRIhCgV2YWx1",
            "ZRgCIAEoCzISLm1ldGFvbm54LlZhbHVlUmVmIv0BCgxUZW5zb3JDcmVhdGUS",
            "KAoLZGVzdF90ZW5zb3IYASABKAsyEy5tZXRhb25ueC5UZW5zb3JSZWYSDQoF",
            "ZHR5cGUYAiABKAkSFAoMZGltc19saXRlcmFsGAMgAygDEikKBGZpbGwYBCAB",
            "KA4yGy5tZXRhb25ueC5UZW5zb3JDcmVhdGUuRmlsbBIrCgV2YWx1ZRgFIAEo",
            "CzIXLm1ldGFvbm54LlNjYWxhckxpdGVyYWxIAIgBASI8CgRGaWxsEhQKEEZJ",
            "TExfVU5TUEVDSUZJRUQQABIJCgVaRVJPUxABEggKBE9ORVMQAhIJCgVWQUxV",
            "RRADQggKBl92YWx1ZSL0AQoMSG9zdENhbGxiYWNrEi0KDWNhbGxiYWNrX3R5",
            "cGUYASABKA4yFi5tZXRhb25ueC5DYWxsYmFja1R5cGUSFQoNY2FsbGJhY2tf",
            "bmFtZRgCIAEoCRIgCgRhcmdzGAMgAygLMhIubWV0YW9ubnguVmFsdWVSZWYS",
            "NgoIbWV0YWRhdGEYBCADKAsyJC5tZXRhb25ueC5Ib3N0Q2FsbGJhY2suTWV0",
            "YWRhdGFFbnRyeRpECg1NZXRhZGF0YUVudHJ5EgsKA2tleRgBIAEoCRImCgV2",
            "YWx1ZRgCIAEoCzIXLm1ldGFvbm54LlNjYWxhckxpdGVyYWwioQEKCERpbUVu",
            "dHJ5EigKBHR5cGUYASABKA4yGi5tZXRhb25ueC5EaW1FbnRyeS5EaW1UeXBl",
            "Eg4KBHNpemUYAiABKA1IABIUCgpleHByZXNzaW9uGAMgASgJSAAiPAoHRGlt",
            "VHlwZRIOCgpESU1fU1RBVElDEAASEAoMRElNX1NZTUJPTElDEAESDwoLRElN",
            "X1JVTlRJTUUQAkIHCgV2YWx1ZSKnAwoETm9kZRIKCgJpZBgBIAEoCRISCgpt",
            "b2RlbF9wYXRoGAIgASgJEisKBmlucHV0cxgDIAMoCzIbLm1ldGFvbm54Lk5v",
            "ZGUuSW5wdXRCaW5kaW5nEi0KB291dHB1dHMYBCADKAsyHC5tZXRhb25ueC5O",
            "b2RlLk91dHB1dEJpbmRpbmcSFAoMY29uZGl0aW9uX2lkGAUgASgJEikKC3By",
            "ZV9hY3Rpb25zGAYgAygLMhQubWV0YW9ubnguSG9zdEFjdGlvbhIqCgxwb3N0",
            "X2FjdGlvbnMYByADKAsyFC5tZXRhb25ueC5Ib3N0QWN0aW9uGlkKDElucHV0",
            "QmluZGluZxISCgppbnB1dF9uYW1lGAEgASgJEhMKC3RlbnNvcl9uYW1lGAIg",
            "ASgJEiAKBGRpbXMYAyADKAsyEi5tZXRhb25ueC5EaW1FbnRyeRpbCg1PdXRw",
            "dXRCaW5kaW5nEhMKC291dHB1dF9uYW1lGAEgASgJEhMKC3RlbnNvcl9uYW1l",
            "GAIgASgJEiAKBGRpbXMYAyADKAsyEi5tZXRhb25ueC5EaW1FbnRyeSL7AQoJ",
            "Q29uZGl0aW9uEgoKAmlkGAEgASgJEiAKBGxlZnQYAiABKAsyEi5tZXRhb25u",
            "eC5WYWx1ZVJlZhIhCgVyaWdodBgDIAEoCzISLm1ldGFvbm54LlZhbHVlUmVm",
            "EjIKCmNvbXBhcmlzb24YBCABKA4yHi5tZXRhb25ueC5Db25kaXRpb24uQ29t",
            "cGFyaXNvbiJpCgpDb21wYXJpc29uEhMKD0NNUF9VTlNQRUNJRklFRBAAEgoK",
            "BkNNUF9FURABEgoKBkNNUF9ORRACEgoKBkNNUF9MVBADEgoKBkNNUF9MRRAE",
            "EgoKBkNNUF9HVBAFEgoKBkNNUF9HRRAGIpoBCglHcmFwaEl0ZW0SEQoHbm9k",
            "ZV9pZBgBIAEoCUgAEhEKB2xvb3BfaWQYAiABKAlIABIrCgtob3N0X2FjdGlv",
            "bhgDIAEoCzIULm1ldGFvbm54Lkhvc3RBY3Rpb25IABIyCgtjb25kaXRpb25h",
            "bBgEIAEoCzIbLm1ldGFvbm54LkNvbmRpdGlvbmFsQnJhbmNoSABCBgoEa2lu",
            "ZCJ5ChFDb25kaXRpb25hbEJyYW5jaBIUCgxjb25kaXRpb25faWQYASABKAkS",
            "JgoJdGhlbl9mbG93GAIgAygLMhMubWV0YW9ubnguR3JhcGhJdGVtEiYKCWVs",
            "c2VfZmxvdxgDIAMoCzITLm1ldGFvbm54LkdyYXBoSXRlbSKDAQoETG9vcBIK",
            "CgJpZBgBIAEoCRIlCghzdWJncmFwaBgCIAMoCzITLm1ldGFvbm54LkdyYXBo",
            "SXRlbRIUCgxjb25kaXRpb25faWQYAyABKAkSGgoSaXRlcmF0aW9uX3Zhcl9u",
            "YW1lGAQgASgJEhYKDm1heF9pdGVyYXRpb25zGAUgASgNIpACCglNZXRhR3Jh",
            "cGgSHQoFbm9kZXMYASADKAsyDi5tZXRhb25ueC5Ob2RlEicKCmNvbmRpdGlv",
            "bnMYAiADKAsyEy5tZXRhb25ueC5Db25kaXRpb24SHQoFbG9vcHMYAyADKAsy",
            "Di5tZXRhb25ueC5Mb29wEhUKDW1ham9yX3ZlcnNpb24YBCABKA0SFQoNbWlu",
            "b3JfdmVyc2lvbhgFIAEoDRIVCg1wYXRjaF92ZXJzaW9uGAYgASgNEjMKE3N1",
            "cHBvcnRlZF9jYWxsYmFja3MYByADKA4yFi5tZXRhb25ueC5DYWxsYmFja1R5",
            "cGUSIgoFZ3JhcGgYCCADKAsyEy5tZXRhb25ueC5HcmFwaEl0ZW0qVAoMQ2Fs",
            "bGJhY2tUeXBlEhIKDkNCX1VOU1BFQ0lGSUVEEAASDAoIQ0JfRVJST1IQARIM",
            "CghDQl9BVURJTxACEhQKEENCX1RSSUdHRVJTQU1QTEUQA2IGcHJvdG8z"));
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Metaonnx.CallbackType), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Metaonnx.ValueRef), global::Metaonnx.ValueRef.Parser, new[]{ "Host", "Tensor", "Literal" }, new[]{ "Kind" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Metaonnx.HostVarRef), global::Metaonnx.HostVarRef.Parser, new[]{ "Name" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Metaonnx.TensorRef), global::Metaonnx.TensorRef.Parser, new[]{ "Name", "Dim" }, new[]{ "Dim" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Metaonnx.ScalarLiteral), global::Metaonnx.ScalarLiteral.Parser, new[]{ "I64", "F32", "B", "S" }, new[]{ "Value" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Metaonnx.HostAction), global::Metaonnx.HostAction.Parser, new[]{ "TensorToHost", "HostToTensor", "TensorCopy", "TensorRename", "HostBinop", "HostSet", "HostRemove", "TensorCreate", "Callback" }, new[]{ "Action" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Metaonnx.TensorToHost), global::Metaonnx.TensorToHost.Parser, new[]{ "DestHost", "SrcTensor" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Metaonnx.HostToTensor), global::Metaonnx.HostToTensor.Parser, new[]{ "DestTensor", "SrcHost" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Metaonnx.TensorCopy), global::Metaonnx.TensorCopy.Parser, new[]{ "DestTensor", "SrcTensor" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Metaonnx.TensorRename), global::Metaonnx.TensorRename.Parser, new[]{ "DestTensor", "SrcTensor" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Metaonnx.HostBinaryOp), global::Metaonnx.HostBinaryOp.Parser, new[]{ "Op", "DestHost", "Left", "Right" }, null, new[]{ typeof(global::Metaonnx.HostBinaryOp.Types.Op) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Metaonnx.HostSetVariable), global::Metaonnx.HostSetVariable.Parser, new[]{ "DestHost", "Value" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Metaonnx.TensorCreate), global::Metaonnx.TensorCreate.Parser, new[]{ "DestTensor", "Dtype", "DimsLiteral", "Fill", "Value" }, new[]{ "Value" }, new[]{ typeof(global::Metaonnx.TensorCreate.Types.Fill) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Metaonnx.HostCallback), global::Metaonnx.HostCallback.Parser, new[]{ "CallbackType", "CallbackName", "Args", "Metadata" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::Metaonnx.HostCallback.Types.MetadataEntry), global::Metaonnx.HostCallback.Types.MetadataEntry.Parser, new[]{ "Key", "Value" }, null, null, null, null) }),
            new pbr::GeneratedClrTypeInfo(typeof(global::Metaonnx.DimEntry), global::Metaonnx.DimEntry.Parser, new[]{ "Type", "Size", "Expression" }, new[]{ "Value" }, new[]{ typeof(global::Metaonnx.DimEntry.Types.DimType) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Metaonnx.Node), global::Metaonnx.Node.Parser, new[]{ "Id", "ModelPath", "Inputs", "Outputs", "ConditionId", "PreActions", "PostActions" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::Metaonnx.Node.Types.InputBinding), global::Metaonnx.Node.Types.InputBinding.Parser, new[]{ "InputName", "TensorName", "Dims" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Metaonnx.Node.Types.OutputBinding), global::Metaonnx.Node.Types.OutputBinding.Parser, new[]{ "OutputName", "TensorName", "Dims" }, null, null, null, null) }),
            new pbr::GeneratedClrTypeInfo(typeof(global::Metaonnx.Condition), global::Metaonnx.Condition.Parser, new[]{ "Id", "Left", "Right", "Comparison" }, null, new[]{ typeof(global::Metaonnx.Condition.Types.Comparison) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Metaonnx.GraphItem), global::Metaonnx.GraphItem.Parser, new[]{ "NodeId", "LoopId", "HostAction", "Conditional" }, new[]{ "Kind" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Metaonnx.ConditionalBranch), global::Metaonnx.ConditionalBranch.Parser, new[]{ "ConditionId", "ThenFlow", "ElseFlow" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Metaonnx.Loop), global::Metaonnx.Loop.Parser, new[]{ "Id", "Subgraph", "ConditionId", "IterationVarName", "MaxIterations" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Metaonnx.MetaGraph), global::Metaonnx.MetaGraph.Parser, new[]{ "Nodes", "Conditions", "Loops", "MajorVersion", "MinorVersion", "PatchVersion", "SupportedCallbacks", "Graph" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
