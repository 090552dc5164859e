// Stand-in for MiniJSON (a small JSON reader and writer), handing on to System.Text.Json.
using System.Collections;
using System.Collections.Generic;
using System.Text.Json;

namespace MiniJSON
{
    public static class Json
    {
        /// <summary>
        /// Objects come back as Dictionary&lt;string, object&gt;, arrays as List&lt;object&gt;, whole numbers
        /// as long and other numbers as double; text that is not JSON gives null.
        /// </summary>
        public static object Deserialize(string json)
        {
            if (json == null)
            {
                return null;
            }
            try
            {
                using (JsonDocument doc = JsonDocument.Parse(json))
                {
                    return ToObject(doc.RootElement);
                }
            }
            catch (JsonException)
            {
                return null;
            }
        }

        public static string Serialize(object obj)
        {
            return JsonSerializer.Serialize(ToSerializable(obj));
        }

        static object ToObject(JsonElement e)
        {
            switch (e.ValueKind)
            {
                case JsonValueKind.Object:
                    Dictionary<string, object> dict = new Dictionary<string, object>();
                    foreach (JsonProperty p in e.EnumerateObject())
                    {
                        dict[p.Name] = ToObject(p.Value);
                    }
                    return dict;
                case JsonValueKind.Array:
                    List<object> list = new List<object>();
                    foreach (JsonElement item in e.EnumerateArray())
                    {
                        list.Add(ToObject(item));
                    }
                    return list;
                case JsonValueKind.String:
                    return e.GetString();
                case JsonValueKind.Number:
                    long l;
                    if (e.TryGetInt64(out l))
                    {
                        return l;
                    }
                    return e.GetDouble();
                case JsonValueKind.True:
                    return true;
                case JsonValueKind.False:
                    return false;
                default:
                    return null;
            }
        }

        static object ToSerializable(object obj)
        {
            if (obj is string || obj == null)
            {
                return obj;
            }
            if (obj is IDictionary dict)
            {
                Dictionary<string, object> result = new Dictionary<string, object>();
                foreach (DictionaryEntry kv in dict)
                {
                    result[kv.Key.ToString()] = ToSerializable(kv.Value);
                }
                return result;
            }
            if (obj is IEnumerable items)
            {
                List<object> result = new List<object>();
                foreach (object item in items)
                {
                    result.Add(ToSerializable(item));
                }
                return result;
            }
            // Any other object goes to System.Text.Json as it is, which writes enums as numbers
            // and other classes as objects of their public properties. MiniJSON writes such values
            // as the string from ToString.
            return obj;
        }
    }
}
