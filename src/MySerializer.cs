using System.IO;
using Newtonsoft.Json;
using UnityEngine;

/// <summary>
/// Keeps an object as JSON in a file under Application.persistentDataPath.
/// </summary>
public static class MySerializer
{
	public static void Save(string fileName, object value){
		Directory.CreateDirectory (Application.persistentDataPath);
		File.WriteAllText (Application.persistentDataPath + "/" + fileName, JsonConvert.SerializeObject (value));
	}

	public static T Load<T>(string fileName){
		return JsonConvert.DeserializeObject<T> (File.ReadAllText (Application.persistentDataPath + "/" + fileName));
	}
}
