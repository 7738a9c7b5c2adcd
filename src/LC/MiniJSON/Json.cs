/*
 * Converts JSON text into plain .NET objects with System.Text.Json, and writes maps of strings and
 * numbers back out as JSON text. Deserialize parses the whole text into a JsonDocument, and
 * ToObject walks it recursively, copying every element before the document is disposed. Serialize
 * walks the value with SerializeValue, SerializeObject and SerializeString, appending to one
 * StringBuilder.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.Json;

namespace LC.MiniJSON
{
	/// <summary>
	/// JSON text to plain objects (Dictionary&lt;string,object&gt;, List&lt;object&gt;, long, double,
	/// string, bool and null), and maps of numbers back to JSON text.
	/// </summary>
	public static class Json
	{
		/// <summary>
		/// The value of the JSON text, or null when the text is not JSON.
		/// </summary>
		public static object Deserialize(string json)
		{
			if (json == null)
				return null;
			try
			{
				// ToObject must finish inside the using block, since JsonElement values cannot be
				// read after their document is disposed.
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

		static object ToObject(JsonElement e)
		{
			switch (e.ValueKind)
			{
				case JsonValueKind.Object:
					var dict = new Dictionary<string, object>();
					// When a name repeats, its last value is kept.
					foreach (JsonProperty p in e.EnumerateObject())
						dict[p.Name] = ToObject(p.Value);
					return dict;
				case JsonValueKind.Array:
					var list = new List<object>();
					foreach (JsonElement item in e.EnumerateArray())
						list.Add(ToObject(item));
					return list;
				case JsonValueKind.String:
					return e.GetString();
				case JsonValueKind.Number:
					long l;
					// Numbers that fit a long come back as long, for example 3000000000, while 2.5
					// comes back as double.
					if (e.TryGetInt64(out l))
						return l;
					return e.GetDouble();
				case JsonValueKind.True:
					return true;
				case JsonValueKind.False:
					return false;
				default:
					return null;
			}
		}

		public static string Serialize(object obj)
		{
			var sb = new StringBuilder();
			SerializeValue(obj, sb);
			return sb.ToString();
		}

		static void SerializeValue(object value, StringBuilder sb)
		{
			// Strings are escaped and maps recurse. Anything else goes through Convert.ToString
			// with the invariant culture, so 1.5 keeps its dot in any locale.
			if (value == null)
				sb.Append("null");
			else if (value is string)
				SerializeString((string)value, sb);
			else if (value is IDictionary)
				SerializeObject((IDictionary)value, sb);
			else
				sb.Append(Convert.ToString(value, CultureInfo.InvariantCulture));
		}

		static void SerializeObject(IDictionary dict, StringBuilder sb)
		{
			bool first = true;
			sb.Append('{');
			foreach (DictionaryEntry pair in dict)
			{
				if (!first)
					sb.Append(',');
				SerializeString(pair.Key.ToString(), sb);
				sb.Append(':');
				SerializeValue(pair.Value, sb);
				first = false;
			}
			sb.Append('}');
		}

		static void SerializeString(string s, StringBuilder sb)
		{
			sb.Append('"');
			foreach (char c in s)
			{
				switch (c)
				{
					case '"': sb.Append("\\\""); break;
					case '\\': sb.Append("\\\\"); break;
					case '\b': sb.Append("\\b"); break;
					case '\f': sb.Append("\\f"); break;
					case '\n': sb.Append("\\n"); break;
					case '\r': sb.Append("\\r"); break;
					case '\t': sb.Append("\\t"); break;
					default:
						if (c < ' ')
							sb.Append("\\u").Append(((int)c).ToString("x4"));
						else
							sb.Append(c);
						break;
				}
			}
			sb.Append('"');
		}
	}
}
