/*
 * Tests how a match starts. Launched directly, the match scene plays its built-in level and
 * dresses the characters in batting order. A level picked on the first scene brings squads from
 * its own year. The simulation waits for both save data and prefabs, then for the start camera
 * time, before it shows the in-match panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MatchStartTests
{
	[Fact]
	public void MatchSceneLaunchedDirectlyPlaysTheBuiltInLevelDressedInBattingOrder()
	{
		CricketSimStarter match = Launch.Match();

		Assert.Equal(2, match.simLevel.levelNumber);
		Assert.Equal(MatchCategory.TEST, match.simLevel.matchCategory);
		Assert.Equal(2008, match.simLevel.matchYear);
		Assert.Equal("India", match.playerTeam.name);
		Assert.Equal("Virat Kohli", match.playerTeam.teamPlayers[0].GetFullName());
		Assert.Equal("KL Raahul", match.playerTeam.teamPlayers[2].GetFullName());
		Assert.Equal("Clintt McKaay", match.opponentTeam.teamPlayers[0].GetFullName());
		// ScreenManager holds the match's own cutscene manager.
		Assert.Same(match.cutsceneManager, ScreenManager.instance.cutsceneManager);
		Assert.False(match.fullGameUI.darkScreen.activeSelf);

		// Striker Virat Kohli (hair style 5), non-striker Rohith Sharmaa (2), bowler Clintt McKaay (1, skin 2).
		KitColor kit = match.kitColor;
		// Each character shows only its own player's hair style; the bowler has style 1 on and the
		// striker's style 5 off.
		Assert.True(kit.hairSyleObjects_Batsman[5].activeSelf);
		Assert.True(kit.hairSyleObjects_NonStriker[2].activeSelf);
		Assert.True(kit.hairSyleObjects_Bowler[1].activeSelf);
		Assert.False(kit.hairSyleObjects_Bowler[5].activeSelf);
		Assert.Equal(CommonMethods.skinColors(2), kit.skinColor_Bowler.sharedMaterials[0].color);
		// Kohli is right-handed, so the camera is unmirrored and the right-handed kit 0 is worn.
		Assert.True(match.invertCameraScript.isRightHanded);
		Assert.Same(kit.teamKitsRighty[0], kit.playerTeam.sharedMaterials[2].mainTexture);
	}

	/// <summary>
	/// Raaina bats third in 2012 and 2013 but KL Raahul in 2017, and the opening bowler changes
	/// too. Only level 44 has Murali Vijay second.
	/// </summary>
	[Theory]
	[InlineData(27, 2013, "Suresh Raaina", "James Patinson")]
	[InlineData(44, 2012, "Suresh Raaina", "Clintt McKaay")]
	[InlineData(1, 2017, "KL Raahul", "James Patinson")]
	public void LevelSelectedOnTheFirstSceneBringsTheSquadsOfItsEra(int level, int year, string thirdBatsman, string firstBowler)
	{
		CricketSimStarter match = Launch.Match(level);

		Assert.Equal(level, match.simLevel.levelNumber);
		Assert.Equal(year, match.simLevel.matchYear);
		Assert.Equal(thirdBatsman, match.playerTeam.teamPlayers[2].GetFullName());
		Assert.Equal(firstBowler, match.opponentTeam.teamPlayers[0].GetFullName());
		Assert.Equal(level == 44 ? "Murali Vijay" : "Rohith Sharmaa", match.playerTeam.teamPlayers[1].GetFullName());
	}

	[Fact]
	public void SimulationWaitsForPrefabsAndSaveDataThenTheStartCamTime()
	{
		// The scene is loaded by hand so that the data manager can be switched off and the prefabs
		// marked unloaded before any frame runs.
		Launch.New();
		SceneManager.LoadScene(Scenes.MatchScene);
		GameObject dataManager = GameObject.FindGameObjectWithTag("PlayerDataManager");
		dataManager.SetActive(false);
		ObtariaPrefabLoader.finishedLoadingPrefabs = false;

		// With save data held back, the match does not start: the dark screen stays and no level
		// is set.
		Launch.Run(5f);
		Assert.True(FullGameUI.instance.darkScreen.activeSelf);
		Assert.Null(CricketSimStarter.instance.simLevel);

		// Save data alone is not enough; the level stays null until the prefabs are also loaded.
		dataManager.SetActive(true);
		Launch.Run(5f);
		Assert.True(PlayerDataManager.finishedLoadingSaveData);
		Assert.Null(CricketSimStarter.instance.simLevel);

		ObtariaPrefabLoader.finishedLoadingPrefabs = true;
		// Once the prefabs are in, the level is set and the dark screen lifts, but the in-match
		// panel is still hidden.
		Engine.RunUntil(() => CricketSimStarter.instance.simLevel != null, 2);
		float started = Time.time;
		Assert.False(FullGameUI.instance.darkScreen.activeSelf);
		Assert.False(FullGameUI.instance.inMatchPanel.activeSelf);

		Engine.RunUntil(() => FullGameUI.instance.inMatchPanel.activeSelf);
		// The panel appears GAME_START_CAM_TIME after the level is set, within one frame plus a
		// small float margin.
		Assert.InRange(Time.time - started, ObtariaConfig.GAME_START_CAM_TIME - 0.001f, ObtariaConfig.GAME_START_CAM_TIME + Engine.frameTime + 0.001f);
	}
}
