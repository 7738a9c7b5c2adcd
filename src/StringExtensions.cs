using System.Collections.Generic;
using LC.MiniJSON;

/// <summary>
/// The project's helpers over saved JSON text.
/// </summary>
public static class StringExtensions
{
	/// <summary>
	/// The JSON object in text, or null for empty or bad text.
	/// </summary>
	public static Dictionary<string, object> jsonDeserialize(this string text)
	{
		if (string.IsNullOrEmpty(text))
			return null;
		return Json.Deserialize(text) as Dictionary<string, object>;
	}

	/// <summary>
	/// The number under key, 0 when absent (JSON numbers arrive as long or double).
	/// </summary>
	public static int GetInt(this Dictionary<string, object> dict, string key)
	{
		object value;
		if (dict == null || key == null || !dict.TryGetValue(key, out value) || value == null)
			return 0;
		if (value is string)
		{
			int parsed;
			int.TryParse((string)value, out parsed);
			return parsed;
		}
		if (value is System.IConvertible)
			return System.Convert.ToInt32(value);
		return 0;
	}
}
