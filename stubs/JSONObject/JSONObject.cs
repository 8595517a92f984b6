// Stand-in for the "JSON Object" library: a parsed JSON value (global JSONObject), parsed by System.Text.Json.
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.Json;

public class JSONObject
{
	/// <summary>
	/// The type list has no BAKED entry, which the real library uses for text that is printed back
	/// unchanged.
	/// </summary>
	public enum Type { NULL, STRING, NUMBER, OBJECT, ARRAY, BOOL }

	public Type type = Type.NULL;
	public List<JSONObject> list = new List<JSONObject>();
	public List<string> keys = new List<string>();
	public string str;
	public float n;
	public long i;
	public bool b;
	string raw; // number text as written, so that ToString keeps every digit

	public JSONObject(string text)
	{
		using (JsonDocument doc = JsonDocument.Parse(text)) Read(doc.RootElement);
	}

	JSONObject(JsonElement e) { Read(e); }

	void Read(JsonElement e)
	{
		switch (e.ValueKind)
		{
			case JsonValueKind.Object:
				type = Type.OBJECT;
				foreach (JsonProperty p in e.EnumerateObject()) { keys.Add(p.Name); list.Add(new JSONObject(p.Value)); }
				break;
			case JsonValueKind.Array:
				type = Type.ARRAY;
				foreach (JsonElement v in e.EnumerateArray()) list.Add(new JSONObject(v));
				break;
			case JsonValueKind.String: type = Type.STRING; str = e.GetString(); break;
			case JsonValueKind.Number:
				type = Type.NUMBER; raw = e.GetRawText();
				n = float.Parse(raw, CultureInfo.InvariantCulture);
				i = e.TryGetInt64(out long l) ? l : (long)n;
				break;
			case JsonValueKind.True: case JsonValueKind.False: type = Type.BOOL; b = e.GetBoolean(); break;
		}
	}

	public int Count { get { return list.Count; } }

	public JSONObject this[int index] { get { return list[index]; } }

	/// The value of a field, or null when the object has no such field.
	public JSONObject this[string key] { get { return GetField(key); } }

	public JSONObject GetField(string key)
	{
		int idx = keys.IndexOf(key);
		return idx < 0 ? null : list[idx];
	}

	public bool HasField(string key) { return keys.Contains(key); }

	public override string ToString()
	{
		StringBuilder sb = new StringBuilder();
		Print(sb);
		return sb.ToString();
	}

	void Print(StringBuilder sb)
	{
		switch (type)
		{
			case Type.STRING: Quote(sb, str); break;
			case Type.NUMBER: sb.Append(raw); break;
			case Type.BOOL: sb.Append(b ? "true" : "false"); break;
			case Type.NULL: sb.Append("null"); break;
			case Type.ARRAY:
			case Type.OBJECT:
				sb.Append(type == Type.ARRAY ? '[' : '{');
				for (int k = 0; k < list.Count; k++)
				{
					if (k > 0) sb.Append(',');
					if (type == Type.OBJECT) { Quote(sb, keys[k]); sb.Append(':'); }
					list[k].Print(sb);
				}
				sb.Append(type == Type.ARRAY ? ']' : '}');
				break;
		}
	}

	static void Quote(StringBuilder sb, string s)
	{
		sb.Append('"');
		foreach (char c in s)
		{
			switch (c)
			{
				case '"': sb.Append("\\\""); break;
				case '\\': sb.Append("\\\\"); break;
				case '\n': sb.Append("\\n"); break;
				case '\r': sb.Append("\\r"); break;
				case '\t': sb.Append("\\t"); break;
				default:
					if (c < ' ') sb.Append("\\u").Append(((int)c).ToString("x4")); else sb.Append(c);
					break;
			}
		}
		sb.Append('"');
	}
}
