using System.Collections.Generic;
using System.Text.Json;

/// <summary>
/// A table cell holding a JSON array (the "_j" columns), kept as the text of each element:
/// strings as they are, numbers and other values as their JSON text (null as "null"). A single
/// value gives a list of one.
/// </summary>
[System.Serializable]
public class JsonCustomData
{
    public List<string> list = new List<string>();

    public JsonCustomData(string jsonText)
    {
        if (string.IsNullOrEmpty(jsonText))
        {
            return;
        }

        using (JsonDocument doc = JsonDocument.Parse(jsonText))
        {
            JsonElement root = doc.RootElement;
            if (root.ValueKind == JsonValueKind.Array)
            {
                foreach (JsonElement e in root.EnumerateArray())
                {
                    list.Add(Text(e));
                }
            }
            else
            {
                list.Add(Text(root));
            }
        }
    }

    static string Text(JsonElement e)
    {
        return e.ValueKind == JsonValueKind.String ? e.GetString() : e.GetRawText();
    }

    public int Count { get { return list.Count; } }

    public string this[int index] { get { return list[index]; } }
}
