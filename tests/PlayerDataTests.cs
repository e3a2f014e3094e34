/*
 * Tests saving and loading player data across launches that share one data folder. A first launch
 * writes the file with starting coins and all levels. A later launch reads back progress and
 * coins, while level settings such as the year still come from the level definitions. A later
 * launch whose file is gone starts with no coins, and a manager in a later scene leaves the loaded
 * one in place.
 */
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class PlayerDataTests
{
	[Fact]
	public void FirstLaunchStartsTheDataAndALaterLaunchReadsItBackWithProgress()
	{
		string folder = Launch.New();
		PlayerDataManager data = Launch.FirstScene();

		// The first launch has already written the file, before any explicit SaveData.
		Assert.True(File.Exists(folder + "/PlayerData.dat"));
		Assert.Equal(ObtariaConfig.STARTING_COIN_BALANCE, StoreManager.StoreInventory[StoreManager.COINS_ITEM_ID].balance);
		Assert.Equal(49, data.playerData.gameLevels.Count);
		Assert.Equal(61, data.levelCompResourceDict.Count);
		Assert.All(data.playerData.gameLevels, l => Assert.DoesNotContain(true, l.objectivesCompleted));
		Assert.Equal(0, data.startingSceneNumber);

		// The objective flag survives the reload, but the year comes back as 2017 rather than the
		// 1999 saved.
		data.playerData.gameLevels[4].objectivesCompleted[1] = true;
		data.playerData.gameLevels[4].matchYear = 1999;
		StoreManager.Give(StoreManager.COINS_ITEM_ID, 75);
		data.SaveData();

		Launch.New(folder);
		data = Launch.FirstScene();
		Assert.Equal(ObtariaConfig.STARTING_COIN_BALANCE + 75, StoreManager.StoreInventory[StoreManager.COINS_ITEM_ID].balance);
		// The loaded data and the store share one inventory dictionary.
		Assert.Same(data.playerData.StoreInventory, StoreManager.StoreInventory);
		Assert.Equal(49, data.playerData.gameLevels.Count);
		LevelDef level5 = data.playerData.gameLevels[4];
		Assert.Equal(new[] { false, true, false }, level5.objectivesCompleted);
		Assert.Equal(2017, level5.matchYear);
		Assert.Equal(MatchCategory.ODI, level5.matchCategory);
	}

	[Fact]
	public void LaterLaunchWithoutItsFileStartsEmptyWithoutCoins()
	{
		string folder = Launch.New();
		Launch.FirstScene();
		// Without the file, the second launch still counts as a later launch. It starts with an
		// empty inventory and no starting coins, keeps 49 levels and writes the file again.
		File.Delete(folder + "/PlayerData.dat");

		Launch.New(folder);
		PlayerDataManager data = Launch.FirstScene();
		Assert.Empty(data.playerData.StoreInventory);
		Assert.Equal(49, data.playerData.gameLevels.Count);
		Assert.True(File.Exists(folder + "/PlayerData.dat"));
	}

	[Fact]
	public void ManagerOfALaterSceneIsDestroyedAndLeavesTheLoadedOneAlone()
	{
		Launch.New();
		PlayerDataManager first = Launch.FirstScene();

		// The match scene brings its own data manager. The one loaded first stays the instance,
		// and it is still what the tag lookup finds.
		SceneManager.LoadScene(Scenes.MatchScene);

		Assert.Same(first, PlayerDataManager.instance);
		Assert.True(PlayerDataManager.finishedLoadingSaveData);
		Assert.Same(first.gameObject, GameObject.FindGameObjectWithTag("PlayerDataManager"));
	}
}
