/*
 * Thin wrappers over Newtonsoft.Json's JsonConvert for reading and writing objects as JSON text.
 */
using Newtonsoft.Json;

public static class JsonUtil
{
	public static T DeserializeObject<T>(string value)
	{
		return JsonConvert.DeserializeObject<T>(value);
	}

	public static string SerializeObject(object value)
	{
		return JsonConvert.SerializeObject(value);
	}
}
