using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine stand-in and the scripts hold global state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Launches of the game as the example makes them, each on a fresh engine and fresh script statics,
/// as a new process would have.
/// </summary>
static class Launch
{
	/// <summary>A new launch on this data folder (a new one when none is given); returns the folder.</summary>
	public static string New(string folder = null)
	{
		Engine.Reset();
		foreach (Type type in typeof(CricketSimStarter).Assembly.GetTypes().Where(t => !t.Name.StartsWith("<")))
			foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsLiteral && !f.IsInitOnly))
				field.SetValue(null, null);
		// The one static of the scripts with an initializer.
		StoreManager.StoreInventory = new Dictionary<string, VirtualItem>();
		Application.persistentDataPath = folder ?? Path.Combine(Path.GetTempPath(), "match-tests", Guid.NewGuid().ToString());
		Scenes.Register();
		return Application.persistentDataPath;
	}

	/// <summary>Loads the first scene and runs it until the save data is loaded.</summary>
	public static PlayerDataManager FirstScene()
	{
		SceneManager.LoadScene(Scenes.FirstScene);
		Assert.True(Engine.RunUntil(() => PlayerDataManager.finishedLoadingSaveData, 100));
		return PlayerDataManager.instance;
	}

	/// <summary>
	/// Starts a match and runs it until the simulation has started: the built-in level when the match
	/// scene is launched directly, else this level, selected on the first scene.
	/// </summary>
	public static CricketSimStarter Match(int selectedLevel = 0)
	{
		New();
		if (selectedLevel > 0) {
			PlayerDataManager data = FirstScene();
			data.selectedLevel = data.playerData.gameLevels[selectedLevel - 1];
		}
		SceneManager.LoadScene(Scenes.MatchScene);
		Assert.True(Engine.RunUntil(() => FullGameUI.instance.inMatchPanel.activeSelf, 1000));
		return CricketSimStarter.instance;
	}

	/// <summary>Runs frames for this many seconds of game time.</summary>
	public static void Run(float seconds)
	{
		float end = Time.time + seconds;
		Engine.RunUntil(() => Time.time >= end);
	}

	public static bool Triggered(Animator anim, string trigger) => anim.triggers.Contains(Animator.StringToHash(trigger));
}
