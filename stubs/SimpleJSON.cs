// Stand-in for the SimpleJSON parser: JSON.Parse and a read-only JSONNode, built on System.Text.Json.
using System.Text.Json;

namespace SimpleJSON
{
	public static class JSON
	{
		// Invalid JSON (or null) throws.
		public static JSONNode Parse(string aJSON)
		{
			using (JsonDocument doc = JsonDocument.Parse(aJSON))
			{
				return new JSONNode(doc.RootElement.Clone());
			}
		}
	}

	public class JSONNode
	{
		// ValueKind Undefined stands for a missing key.
		private readonly JsonElement element;

		internal JSONNode(JsonElement element)
		{
			this.element = element;
		}

		public JSONNode this[string aKey]
		{
			get
			{
				JsonElement value;
				if (element.ValueKind == JsonValueKind.Object && element.TryGetProperty(aKey, out value))
					return new JSONNode(value);
				return new JSONNode(default(JsonElement));
			}
		}

		public static implicit operator string(JSONNode d)
		{
			if (d == null) return null;
			switch (d.element.ValueKind)
			{
				case JsonValueKind.Undefined:
				case JsonValueKind.Null:
					return null;
				case JsonValueKind.String:
					return d.element.GetString();
				default:
					return d.element.GetRawText();
			}
		}

		public override string ToString()
		{
			string text = this;
			return text ?? (element.ValueKind == JsonValueKind.Null ? "null" : string.Empty);
		}
	}
}
