// Stand-in for Unity's Animator, audio, PlayerPrefs, Time, yield instructions, Debug, Application and
// inspector attributes: only the members the game calls. There is no sound device: a played clip is
// only recorded on its source.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Animator : Component
	{
		public float speed = 1f;
		/// <summary>Every trigger set, in order, so that what was played can be read back.</summary>
		public readonly List<int> triggers = new List<int>();

		public void SetTrigger(int id) => triggers.Add(id);
		public static int StringToHash(string name) => name.GetHashCode();
	}

	public class AudioClip : Object { }

	public class AudioSource : Component
	{
		public AudioClip clip;
		public void Play() { }
	}

	/// <summary>Integer preferences, kept in the file PlayerPrefs.txt under persistentDataPath.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, int> prefs;
		static string loadedFrom;

		static string file => Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");

		static Dictionary<string, int> current {
			get {
				if (loadedFrom != file) {
					loadedFrom = file;
					prefs = File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new Dictionary<string, int>();
				}
				return prefs;
			}
		}

		public static int GetInt(string key, int defaultValue = 0) => current.TryGetValue(key, out int v) ? v : defaultValue;
		public static void SetInt(string key, int value) => current[key] = value;

		public static void Save()
		{
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllLines(file, current.Select(p => p.Key + "=" + p.Value));
		}
	}

	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime;
		public static float time;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class WaitUntil
	{
		internal readonly Func<bool> predicate;
		public WaitUntil(Func<bool> predicate) { this.predicate = predicate; }
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
		public static void LogWarning(object message) => Console.WriteLine(message);
		/// <summary>Pauses the editor in Unity; there is no editor here.</summary>
		public static void Break() { }
	}

	public static class Application
	{
		/// <summary>Where the game keeps its files; the host sets it.</summary>
		public static string persistentDataPath;
	}

	public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
	public class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }
	public class ExecuteInEditMode : Attribute { }
	public class RequireComponent : Attribute { public RequireComponent(Type type) { } }
}
