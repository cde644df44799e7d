// Stand-in for the SimpleJSON package: JSON.Parse and node lookup by key and index, handing on
// to System.Text.Json.Nodes.
using System.Text.Json.Nodes;

namespace SimpleJSON
{
    public static class JSON
    {
        public static JSONNode Parse(string text) => new JSONNode(JsonNode.Parse(text));
    }

    public class JSONNode
    {
        readonly JsonNode node;
        public JSONNode(JsonNode node) { this.node = node; }

        public JSONNode this[string key] => new JSONNode(node?[key]);
        public JSONNode this[int index] => new JSONNode(node?[index]);
        public string Value => node is JsonValue v && v.TryGetValue(out string s) ? s : node?.ToJsonString() ?? "";
    }
}
