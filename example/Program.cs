using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The host's part: sets where the game keeps its files, launches the match scene directly, or with a
/// level number the first scene, whose level screen picks that level, then runs the player loop until
/// the simulation has started and prints the match.
/// </summary>
public static class Program
{
	public static int Main(string[] args)
	{
		Application.persistentDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "CricketMatch");
		Scenes.Register();
		if (args.Length == 0) {
			SceneManager.LoadScene(Scenes.MatchScene);
		} else {
			SceneManager.LoadScene(Scenes.FirstScene);
			Engine.RunUntil(() => PlayerDataManager.finishedLoadingSaveData);
			PlayerDataManager.instance.selectedLevel = PlayerDataManager.instance.playerData.gameLevels[int.Parse(args[0]) - 1];
			SceneManager.LoadScene(Scenes.MatchScene);
		}
		if (!Engine.RunUntil(() => FullGameUI.instance.inMatchPanel.activeSelf))
			return 1;

		CricketSimStarter match = CricketSimStarter.instance;
		Console.WriteLine($"Level {match.simLevel.levelNumber}: {match.simLevel.matchCategory}, {match.simLevel.matchYear}");
		foreach (TeamDef team in new[] { match.playerTeam, match.opponentTeam })
			Console.WriteLine($"{team.name}: {string.Join(", ", team.teamPlayers.ConvertAll(p => p.GetFullName()))}");
		return 0;
	}
}
