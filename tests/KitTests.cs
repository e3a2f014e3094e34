/*
 * Tests how KitColor dresses the teams and characters. The tests check kit textures and cap
 * colours by match category and year, the switch to left-handed kits, and the head, hair, face and
 * colour objects set for a non-striker or striker. A level helper varies only the category and
 * year.
 */
using UnityEngine;
using Xunit;

public class KitTests
{
	/// <summary>
	/// Only category and year vary; every other argument is fixed.
	/// </summary>
	static LevelDef level(MatchCategory category, int year) =>
		new LevelDef(1, category, ObjectiveType.RUN_TARGET, 1, ObjectiveType.SIX_COUNT, 1, ObjectiveType.MAX_DOTS, 1, "Match", "IND", "AUS", 50, 0, 0, 0, 10, 0, year, "", true);

	/// <summary>
	/// Each row gives the player team's right-handed kit index (the opponent's is the next one) and
	/// the expected cap RGB values. TEST 2011 gives kit 0 but ODI 2011 gives kit 6, so the category
	/// changes the kit even within one year.
	/// </summary>
	[Theory]
	[InlineData(MatchCategory.TEST, 2011, 0, 25, 69, 126, 32, 77, 0)]
	[InlineData(MatchCategory.ODI, 2011, 6, 113, 169, 239, 244, 200, 12)]
	[InlineData(MatchCategory.T20, 2014, 4, 0, 92, 247, 239, 243, 0)]
	[InlineData(MatchCategory.ODI, 2017, 2, 2, 97, 219, 243, 246, 94)]
	public void KitsAndCapsFollowCategoryYearAndHand(MatchCategory category, int year, int kit, float indR, float indG, float indB, float ausR, float ausG, float ausB)
	{
		CricketSimStarter match = Launch.Match();
		KitColor k = match.kitColor;

		k.Init(match.playerTeam, match.opponentTeam, level(category, year));
		Assert.Same(k.teamKitsRighty[kit], k.playerTeam.sharedMaterials[2].mainTexture);
		Assert.Same(k.teamKitsRighty[kit + 1], k.opponentTeam.sharedMaterials[1].mainTexture);
		Assert.Equal(ObtariaUtils.ColorRGB(indR, indG, indB), k.capColor_Batsman.sharedMaterials[4].color);
		Assert.Equal(ObtariaUtils.ColorRGB(ausR, ausG, ausB), k.capColor_Fielder.sharedMaterials[0].color);

		// InvertTeamKitForCamera(false) moves both teams to the left-handed textures at the same
		// indexes.
		k.InvertTeamKitForCamera(false);
		Assert.Same(k.teamKitsLefty[kit], k.playerTeam.sharedMaterials[2].mainTexture);
		Assert.Same(k.teamKitsLefty[kit + 1], k.opponentTeam.sharedMaterials[1].mainTexture);
	}

	[Fact]
	public void LooksAndBannerOfALeftHanderAndOfSamir()
	{
		CricketSimStarter match = Launch.Match();
		KitColor k = match.kitColor;
		// Player 3 of the built-in level is Shikar Dhavan, a left-hander.
		TeamPlayer shikar = match.playerTeam.teamPlayers[3];

		// On the non-striker Shikar shows head 1, hair style 2, moustache 0, no beard and hair
		// colour 1, and the banner shows his name in capitals.
		match.cutsceneManager.changeNonStrikerAppearance(shikar);
		Assert.Equal("SHIKAR DHAVAN", match.cutsceneManager.batsmanName.text);
		Assert.Equal("LEFT HANDED BATSMAN", match.cutsceneManager.battingStyle.text);
		Assert.False(k.heads_NonStriker[0].activeSelf);
		Assert.True(k.heads_NonStriker[1].activeSelf);
		Assert.True(k.hairSyleObjects_NonStriker[2].activeSelf);
		Assert.True(k.moustacheObjects_NonStriker[0].activeSelf);
		Assert.False(k.beardObjects_NonStriker[0].activeSelf);
		Assert.Equal(CommonMethods.hairColors(1), k.hairColor_NonStriker.sharedMaterials[0].color);

		match.cutsceneManager.changeNonStrikerAppearance(match.playerTeam.teamPlayers[0]);
		Assert.Equal("RIGHT HANDED BATSMAN", match.cutsceneManager.battingStyle.text);

		// Samir shows head 0 and keeps the hair and face of the batsman before him.
		match.cutsceneManager.changeBatsmanAppearance(shikar);
		// Shikar goes on the striker first, so what Samir keeps is known. His hair style 2 and
		// moustache 0 stay, while the hair and skin colours become 3.
		TeamPlayer samir = new TeamPlayer("Samir", "Khan", "India", "IND", 3, 0.5f, 0.5f, true, 3, 3, 4, 3, false, true, false, true, BowlingStyle.FAST);
		match.cutsceneManager.changeBatsmanAppearance(samir);
		Assert.True(k.heads_Striker[0].activeSelf);
		Assert.False(k.heads_Striker[1].activeSelf);
		Assert.True(k.hairSyleObjects_Batsman[2].activeSelf);
		Assert.False(k.hairSyleObjects_Batsman[4].activeSelf);
		Assert.True(k.moustacheObjects_Batsman[0].activeSelf);
		Assert.False(k.beardObjects_Batsman[0].activeSelf);
		Assert.Equal(CommonMethods.hairColors(3), k.hairColor_Batsman.sharedMaterials[0].color);
		Assert.Equal(CommonMethods.skinColors(3), k.skinColor_Batsman.sharedMaterials[0].color);
	}
}
