using System;
using Newtonsoft.Json;

/// <summary>
/// JSON of an object's public fields, nested objects and collections included.
/// </summary>
public static class StringSerializationAPI
{
	public static string Serialize(Type type, object value){
		return JsonConvert.SerializeObject (value, type, null);
	}

	public static object Deserialize(Type type, string serializedState){
		return JsonConvert.DeserializeObject (serializedState, type);
	}
}
