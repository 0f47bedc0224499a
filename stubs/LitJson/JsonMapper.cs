// Replacement for LitJson (not served by NuGet here): JsonMapper.ToObject and the JsonData members the game reads,
// the parsing handed to the framework's System.Text.Json.
using System.Linq;
using System.Text.Json;

namespace LitJson
{
    public static class JsonMapper
    {
        public static JsonData ToObject(string json) => new JsonData(JsonDocument.Parse(json).RootElement);
    }

    public class JsonData
    {
        readonly JsonElement element;

        internal JsonData(JsonElement element) => this.element = element;

        public JsonData this[string name] => new JsonData(element.GetProperty(name));

        // An object's members or an array's items.
        public int Count => element.ValueKind == JsonValueKind.Object ? element.EnumerateObject().Count() : element.GetArrayLength();

        // A string's own text, unquoted; anything else as JSON.
        public override string ToString() => element.ValueKind == JsonValueKind.String ? element.GetString() : element.GetRawText();
    }
}
