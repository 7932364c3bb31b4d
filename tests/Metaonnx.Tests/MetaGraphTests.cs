/*
 * Checks that the generated protobuf classes for the graph format keep every message and oneof
 * case through binary and JSON round trips, deep clones and merges. It also checks that they
 * honour optional presence and unknown fields, and read both encodings of repeated scalars. Sample
 * returns a fresh graph on each call, so a test may change one copy and compare it with another.
 * Several asserts reach into that graph by index, so its order and counts are part of what the
 * tests check.
 */
using Google.Protobuf;
using Google.Protobuf.Reflection;
using Metaonnx;
using Xunit;

public class MetaGraphTests
{
    /// <summary>
    /// Dim is assigned only when a value is given, so T("t") leaves the optional field absent,
    /// while T("t", 0) marks an explicit zero as present.
    /// </summary>
    static TensorRef T(string name, long? dim = null)
    {
        var t = new TensorRef { Name = name };
        if (dim is long d) t.Dim = d;
        return t;
    }

    static ValueRef Lit(ScalarLiteral l) => new() { Literal = l };

    // Every message, every HostAction case, every oneof case of ValueRef, ScalarLiteral, DimEntry and GraphItem.
    internal static MetaGraph Sample()
    {
        // There is one action per HostAction case, in the order of ActionOneofCase after None, and
        // the first test compares that order directly.
        var actions = new HostAction[]
        {
            new() { TensorToHost = new() { DestHost = "n", SrcTensor = T("len", 0) } },
            new() { HostToTensor = new() { DestTensor = T("x"), SrcHost = "n" } },
            new() { TensorCopy = new() { DestTensor = T("a", 1), SrcTensor = T("b") } },
            new() { TensorRename = new() { DestTensor = "c", SrcTensor = "a" } },
            new() { HostBinop = new() { Op = HostBinaryOp.Types.Op.Mod, DestHost = "n",
                Left = new() { Host = new() { Name = "n" } }, Right = Lit(new() { I64 = -7 }) } },
            new() { HostSet = new() { DestHost = "m", Value = new() { Tensor = T("len", 2) } } },
            new() { HostRemove = new() { Name = "m" } },
            new() { TensorCreate = new() { DestTensor = T("z"), Dtype = "float32", DimsLiteral = { 2, 3 },
                Fill = TensorCreate.Types.Fill.Value, Value = new() { F32 = 1.5f } } },
            new() { Callback = new() { CallbackType = CallbackType.CbAudio, CallbackName = "play",
                Args = { Lit(new() { S = "wav" }), Lit(new() { B = false }) },
                Metadata = { new HostCallback.Types.MetadataEntry { Key = "rate", Value = new() { I64 = 16000 } } } } },
        };
        // Size = 0 still selects the Size case of the oneof, and the byte round trip checks that
        // this case survives parsing.
        var dims = new DimEntry[]
        {
            new() { Size = 0 },
            new() { Type = DimEntry.Types.DimType.DimSymbolic, Expression = "batch" },
            new() { Type = DimEntry.Types.DimType.DimRuntime },
        };
        // actions[..4] takes indices 0 to 3 and actions[4..] takes 4 to 8, so PostActions[3] is
        // the TensorCreate and PostActions[4] is the Callback, which later tests reach by index.
        var node = new Node
        {
            Id = "enc", ModelPath = "enc.onnx", ConditionId = "c1",
            Inputs = { new Node.Types.InputBinding { InputName = "in", TensorName = "x", Dims = { dims } } },
            Outputs = { new Node.Types.OutputBinding { OutputName = "out", TensorName = "y", Dims = { dims[1] } } },
            PreActions = { actions[..4] },
            PostActions = { actions[4..] },
        };
        // Graph holds three items and SupportedCallbacks holds two, the counts that the merge test
        // expects to double.
        return new MetaGraph
        {
            MajorVersion = 1, PatchVersion = 3,
            Nodes = { node },
            Conditions = { new Condition { Id = "c1", Left = new() { Host = new() { Name = "n" } },
                Right = Lit(new() { I64 = 0 }), Comparison = Condition.Types.Comparison.CmpGe } },
            Loops = { new Loop { Id = "l1", ConditionId = "c1", IterationVarName = "i", MaxIterations = 8,
                Subgraph = { new GraphItem { NodeId = "enc" } } } },
            SupportedCallbacks = { CallbackType.CbError, CallbackType.CbTriggersample },
            Graph =
            {
                new GraphItem { LoopId = "l1" },
                new GraphItem { HostAction = actions[6] },
                new GraphItem { Conditional = new() { ConditionId = "c1",
                    ThenFlow = { new GraphItem { NodeId = "enc" } }, ElseFlow = { new GraphItem { LoopId = "l1" } } } },
            },
        };
    }

    // M1
    [Fact]
    public void BytesRoundTripKeepsEveryMessageAndEveryActionKind()
    {
        var g = Sample();
        var kinds = g.Nodes[0].PreActions.Concat(g.Nodes[0].PostActions).Select(a => a.ActionCase);
        Assert.Equal(Enum.GetValues<HostAction.ActionOneofCase>().Skip(1), kinds);

        var back = MetaGraph.Parser.ParseFrom(g.ToByteArray());
        Assert.Equal(g, back);
        Assert.Equal(g.GetHashCode(), back.GetHashCode());
        // A oneof member is written even at its default value, so the zero Size comes back with
        // its case still set.
        Assert.Equal(DimEntry.ValueOneofCase.Size, back.Nodes[0].Inputs[0].Dims[0].ValueCase);
    }

    // M2
    [Fact]
    public void JsonRoundTripKeepsTheGraph()
    {
        var registry = TypeRegistry.FromFiles(MetaGraphReflection.Descriptor);
        var g = Sample();
        var json = new JsonFormatter(JsonFormatter.Settings.Default.WithTypeRegistry(registry)).Format(g);
        // The default formatter writes enum values by their proto names, and here the value comes
        // from an entry of the repeated callbacks field.
        Assert.Contains("\"CB_TRIGGERSAMPLE\"", json);
        Assert.Equal(g, new JsonParser(JsonParser.Settings.Default.WithTypeRegistry(registry)).Parse<MetaGraph>(json));
    }

    // M3
    [Fact]
    public void CloneIsEqualAndIndependent()
    {
        var g = Sample();
        var c = g.Clone();
        Assert.Equal(g, c);
        // These are edits at three depths of the clone, and the original still matches a fresh
        // sample afterwards, so no nested message or list is shared.
        c.Nodes[0].Inputs[0].Dims[1].Expression = "seq";
        c.Nodes[0].PostActions[4].Callback.Metadata[0].Value.I64 = 8000;
        c.Graph[2].Conditional.ThenFlow.Clear();
        Assert.NotEqual(g, c);
        Assert.Equal(Sample(), g);
    }

    [Fact]
    public void MergeReplacesOneofCaseAndAppendsRepeated()
    {
        var action = new HostAction { TensorCopy = new() { DestTensor = T("a") } };
        // A oneof case in the source replaces the target's case, so the TensorCopy is dropped
        // rather than combined.
        action.MergeFrom(new HostAction { HostRemove = new() { Name = "m" } });
        Assert.Equal(new HostAction { HostRemove = new() { Name = "m" } }, action);

        var dim = new DimEntry { Expression = "batch" };
        dim.MergeFrom(new DimEntry { Size = 0 });
        Assert.Equal(DimEntry.ValueOneofCase.Size, dim.ValueCase);

        var g = Sample();
        // Repeated fields append and keep duplicates: 1 + 1 nodes, 3 + 3 graph items and 2 + 2
        // callbacks. Repeated scalars behave the same way, so {2, 3} merged with {4} gives {2, 3,
        // 4}.
        g.MergeFrom(Sample());
        Assert.Equal(2, g.Nodes.Count);
        Assert.Equal(6, g.Graph.Count);
        Assert.Equal(4, g.SupportedCallbacks.Count);
        var create = Sample().Nodes[0].PostActions[3].TensorCreate;
        create.MergeFrom(new TensorCreate { DimsLiteral = { 4 } });
        Assert.Equal(new long[] { 2, 3, 4 }, create.DimsLiteral);
    }

    [Fact]
    public void OptionalPresenceKeepsAnExplicitZero()
    {
        var zero = TensorRef.Parser.ParseFrom(T("t", 0).ToByteArray());
        Assert.True(zero.HasDim);
        // An explicit zero is written to the wire, so the encoded size differs from that of the
        // same ref with no dim.
        Assert.NotEqual(T("t").CalculateSize(), zero.CalculateSize());

        var merged = T("t", 5);
        // A present zero in the source overwrites the 5, and merging a source with no dim
        // afterwards leaves the zero as it is.
        merged.MergeFrom(zero);
        Assert.True(merged.HasDim);
        Assert.Equal(0, merged.Dim);
        merged.MergeFrom(T("u"));
        Assert.True(merged.HasDim);

        merged.ClearDim();
        Assert.False(TensorRef.Parser.ParseFrom(merged.ToByteArray()).HasDim);
    }

    [Fact]
    public void UnknownFieldsSurviveParseAndSerialize()
    {
        var ms = new MemoryStream();
        var o = new CodedOutputStream(ms);
        Sample().WriteTo(o);
        // Fields 99 and 100, a varint and a string, follow the sample's own bytes. Parsing keeps
        // them as unknown fields, and those fields count in equality.
        o.WriteTag(99, WireFormat.WireType.Varint);
        o.WriteInt64(42);
        o.WriteTag(100, WireFormat.WireType.LengthDelimited);
        o.WriteString("future");
        o.Flush();
        var bytes = ms.ToArray();

        var g = MetaGraph.Parser.ParseFrom(bytes);
        Assert.NotEqual(Sample(), g);
        // Unknown fields are written after the known ones, which is where they were appended, so
        // the bytes come back unchanged, from a clone as well.
        Assert.Equal(bytes, g.ToByteArray());
        Assert.Equal(bytes, g.Clone().ToByteArray());
    }

    [Fact]
    public void PackedAndUnpackedRepeatedScalarsBothRead()
    {
        long[] dims = { 2, -1, 300 };
        var ms = new MemoryStream();
        var o = new CodedOutputStream(ms);
        foreach (var d in dims)
        {
            // Each value gets its own varint tag, which is the unpacked form, and the parser must
            // accept it alongside the packed form.
            o.WriteTag(TensorCreate.DimsLiteralFieldNumber, WireFormat.WireType.Varint);
            o.WriteInt64(d);
        }
        o.WriteTag(MetaGraph.SupportedCallbacksFieldNumber, WireFormat.WireType.Varint);
        o.WriteEnum((int)CallbackType.CbAudio);
        o.Flush();
        var unpacked = ms.ToArray();

        var packed = new TensorCreate { DimsLiteral = { dims } }.ToByteArray();
        // The packed form takes one tag byte and one length byte, then the varints: 2 takes 1
        // byte, -1 as a negative int64 takes 10 and 300 takes 2, giving 2 + 1 + 10 + 2.
        Assert.Equal(2 + 1 + 10 + 2, packed.Length);
        Assert.Equal(dims, TensorCreate.Parser.ParseFrom(packed).DimsLiteral);
        Assert.Equal(dims, TensorCreate.Parser.ParseFrom(unpacked).DimsLiteral);
        Assert.Equal(new[] { CallbackType.CbAudio }, MetaGraph.Parser.ParseFrom(unpacked).SupportedCallbacks);
    }
}
