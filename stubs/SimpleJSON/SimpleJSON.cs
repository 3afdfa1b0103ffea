// Stand-in for the SimpleJSON plugin: the parse and the lookups Global makes, with the parsing handed to System.Text.Json.
using System.Text.Json;

namespace SimpleJSON
{
	public class JSONNode
	{
		readonly JsonElement element;

		internal JSONNode(JsonElement element) { this.element = element; }

		/// <summary>The member of that name, or null when the object has none.</summary>
		public JSONNode this[string key] =>
			element.ValueKind == JsonValueKind.Object && element.TryGetProperty(key, out JsonElement member) ? new JSONNode(member) : null;

		public string Value => element.ValueKind == JsonValueKind.String ? element.GetString() : element.GetRawText();
	}

	public static class JSON
	{
		public static JSONNode Parse(string text)
		{
			using JsonDocument document = JsonDocument.Parse(text);
			return new JSONNode(document.RootElement.Clone());
		}
	}
}
