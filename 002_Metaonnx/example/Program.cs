/*
 * Converts a MetaGraph file between JSON and binary protobuf form. The .json extension, matched in
 * any letter case, picks the parser; the graph is printed as indented JSON and then written beside
 * the input in the other form.
 */
using Google.Protobuf;
using Google.Protobuf.Reflection;
using Metaonnx;

if (args.Length != 1)
{
    Console.Error.WriteLine("usage: Metaonnx.Example <graph.json|graph.bin>");
    return 2;
}

var path = args[0];
var isJson = Path.GetExtension(path).Equals(".json", StringComparison.OrdinalIgnoreCase);
var registry = TypeRegistry.FromFiles(MetaGraphReflection.Descriptor);
var graph = isJson
    ? new JsonParser(JsonParser.Settings.Default.WithTypeRegistry(registry)).Parse<MetaGraph>(File.ReadAllText(path))
    : MetaGraph.Parser.ParseFrom(File.ReadAllBytes(path));

var json = new JsonFormatter(JsonFormatter.Settings.Default.WithTypeRegistry(registry).WithIndentation()).Format(graph);
Console.WriteLine(json);

var other = Path.ChangeExtension(path, isJson ? ".bin" : ".json");
if (isJson) File.WriteAllBytes(other, graph.ToByteArray());
else File.WriteAllText(other, json + Environment.NewLine);
Console.Error.WriteLine($"wrote {other}");
return 0;
