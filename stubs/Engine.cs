// The player loop of the Unity stand-in, the one piece with no Unity name: it holds the objects of the
// loaded scenes, registers and loads scenes, and runs frames on simulated time, calling the script
// messages in Unity's order.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>Game time of one frame at timeScale 1.</summary>
		public const float frameTime = 1f / 30f;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<(MonoBehaviour target, string method, float time)> invokes = new List<(MonoBehaviour, string, float)>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
		static List<Component> pendingAwake;
		internal static int activeScene = -1;

		/// <summary>Registers what the scene of this build index holds: the action creates its objects.</summary>
		public static void RegisterScene(int buildIndex, Action build) => scenes[buildIndex] = build;

		/// <summary>An asset outside every scene, for Instantiate: its components get no messages.</summary>
		public static GameObject Prefab(string name)
		{
			GameObject prefab = new GameObject(name) { isPrefab = true };
			objects.Remove(prefab);
			return prefab;
		}

		/// <summary>Destroys all but the kept objects, builds the scene, then wakes what it built.</summary>
		internal static void LoadScene(int buildIndex)
		{
			objects.Where(o => !o.keptOnLoad).ToList().ForEach(Object.DestroyImmediate);
			activeScene = buildIndex;
			pendingAwake = new List<Component>();
			scenes[buildIndex]();
			List<Component> built = pendingAwake;
			pendingAwake = null;
			built.ForEach(Awake);
		}

		internal static void Awake(Component c)
		{
			if (pendingAwake != null)
				pendingAwake.Add(c);
			else if (!c.destroyed)
				send(c, "Awake");
		}

		/// <summary>Runs the routine up to its first yield, then on from the frames.</summary>
		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Routine r = new Routine { owner = owner, steps = routine };
			if (r.step())
				routines.Add(r);
		}

		/// <summary>One frame: Start, Update, coroutines, Invokes, tweens, then the camera callbacks.</summary>
		public static void Frame()
		{
			Time.deltaTime = frameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour mb in behaviours().Where(mb => !mb.started).ToList()) {
				mb.started = true;
				if (send(mb, "Start") is IEnumerator routine)
					StartCoroutine(mb, routine);
			}
			foreach (MonoBehaviour mb in behaviours().ToList())
				send(mb, "Update");
			foreach (Routine r in routines.ToList())
				if (r.owner.destroyed || (r.ready() && !r.step()))
					routines.Remove(r);
			foreach (var i in invokes.Where(i => i.time <= Time.time).ToList()) {
				invokes.Remove(i);
				send(i.target, i.method);
			}
			DG.Tweening.DOTween.update(Time.deltaTime);
			foreach (GameObject cam in objects.Where(o => o.activeSelf && o.GetComponent<Camera>() != null).ToList())
				foreach (string message in new[] { "OnPreCull", "OnPreRender", "OnPostRender" })
					cam.components.OfType<MonoBehaviour>().ToList().ForEach(mb => send(mb, message));
		}

		/// <summary>Runs frames until the condition holds; false if it still fails after maxFrames.</summary>
		public static bool RunUntil(Func<bool> condition, int maxFrames = 100000)
		{
			for (int i = 0; i < maxFrames; i++) {
				if (condition())
					return true;
				Frame();
			}
			return condition();
		}

		/// <summary>Ends the run: every object, scene, routine and tween goes, and time starts again.</summary>
		public static void Reset()
		{
			objects.ToList().ForEach(Object.DestroyImmediate);
			invokes.Clear();
			routines.Clear();
			scenes.Clear();
			DG.Tweening.DOTween.tweens.Clear();
			activeScene = -1;
			Time.time = 0f;
			Time.timeScale = 1f;
			GL.invertCulling = false;
		}

		static IEnumerable<MonoBehaviour> behaviours() =>
			objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>());

		/// <summary>A running coroutine, and the game time its WaitForSeconds ends at.</summary>
		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			float resumeTime;

			public bool ready()
			{
				switch (steps.Current) {
				case WaitForSeconds _:
					return Time.time >= resumeTime;
				case WaitUntil w:
					return w.predicate();
				default:
					return true;
				}
			}

			/// <summary>Runs to the next yield; false once the routine has ended.</summary>
			public bool step()
			{
				if (!steps.MoveNext())
					return false;
				if (steps.Current is WaitForSeconds wait)
					resumeTime = Time.time + wait.seconds;
				return true;
			}
		}

		static object send(Component target, string message)
		{
			if (target.destroyed)
				return null;
			MethodInfo m = target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			return m?.Invoke(target, null);
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public int buildIndex;
	}

	public static class SceneManager
	{
		public static Scene GetActiveScene() => new Scene { buildIndex = Engine.activeScene };
		public static void LoadScene(int sceneBuildIndex) => Engine.LoadScene(sceneBuildIndex);
	}
}
