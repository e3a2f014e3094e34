/*
 * Applies kit textures, cap colours and per-player head, hair, beard and skin looks to the match
 * characters. Init stores both teams and the level, then sets the right-handed kits.
 * InvertTeamKitForCamera later swaps in the lefty or righty textures to match a mirrored camera.
 * Kit textures are chosen by match category and year, and cap colours also by team short name. All
 * edits go to sharedMaterials, so they affect every renderer using those materials.
 */
using UnityEngine;
using System.Collections.Generic;

public class KitColor : MonoBehaviour {

	/// <summary>
	/// Set in Awake, so if several instances exist, the one that awakes last is kept.
	/// </summary>
	public static KitColor instance;

	/// <summary>
	/// Filled by Init. The texture and colour getters read level, so Init must run before
	/// SetTeamKitColors or InvertTeamKitForCamera, or level is null.
	/// </summary>
	TeamDef playerTeamT, opponentTeamT;
	LevelDef level;

	[Header("Team Kits")]
	public SkinnedMeshRenderer playerTeam;
	public SkinnedMeshRenderer opponentTeam;
	public SkinnedMeshRenderer capColor_Batsman, capColor_Fielder;

	/// <summary>
	/// The lefty and righty arrays run in parallel. The player team uses even indices 0, 2, 4 and
	/// 6, and the opponent uses the odd index one above, so each array needs at least 8 entries.
	/// </summary>
	public Texture[] teamKitsRighty;
	public Texture[] teamKitsLefty;

	[Header("Stadium Crowd")]
	public MeshRenderer crowd;

	[Header("Batsman Features")]
	public List<GameObject> heads_Striker;
	public List<GameObject> hairSyleObjects_Batsman;
	public List<GameObject> moustacheObjects_Batsman;
	public List<GameObject> beardObjects_Batsman;

	[Tooltip("Array to add both normal as well as Euro style")]
	public SkinnedMeshRenderer hairColor_Batsman;
	[Tooltip("Array to add both normal as well as Euro style")]
	public SkinnedMeshRenderer skinColor_Batsman;

	[Header("NonStriker Features")]
	public List<GameObject> heads_NonStriker;
	public List<GameObject> hairSyleObjects_NonStriker;
	public List<GameObject> moustacheObjects_NonStriker;
	public List<GameObject> beardObjects_NonStriker;

	[Tooltip("Array to add both normal as well as Euro style")]
	public SkinnedMeshRenderer hairColor_NonStriker;
	[Tooltip("Array to add both normal as well as Euro style")]
	public SkinnedMeshRenderer skinColor_NonStriker;

	[Header("Bowler Features")]
	public List<GameObject> hairSyleObjects_Bowler;
	public List<GameObject> moustacheObjects_Bowler;
	public List<GameObject> beardObjects_Bowler;

	[Tooltip("Array to add both normal as well as Euro style")]
	public SkinnedMeshRenderer hairColor_Bowler;
	public SkinnedMeshRenderer skinColor_Bowler;

	// Use this for initialization
	void Awake () {
		instance = this;
	}

	public void Init(TeamDef playerTeam, TeamDef opponentTeam, LevelDef level) {
		this.playerTeamT = playerTeam;
		this.opponentTeamT = opponentTeam;
		this.level = level;

		// Passes true to both getters, so the first kits are always the right-handed set.
		SetTeamKitColors ();
	}

	public void SetTeamKitColors() {
		// Material slot 2 of the player mesh and slot 1 of the opponent mesh hold the kit texture.
		playerTeam.sharedMaterials[2].mainTexture = getPlayerTeamTexture(true);
		opponentTeam.sharedMaterials[1].mainTexture = getOpponentTeamTexture(true);

		// The batsman's cap takes the player team's colour and the fielder's cap takes the
		// opponent's.
		capColor_Batsman.sharedMaterials [4].color = getPrimaryColor (playerTeamT.shortName);
		capColor_Fielder.sharedMaterials [0].color = getPrimaryColor (opponentTeamT.shortName);
	}

	public void InvertTeamKitForCamera(bool isBatsmanRightHanded) {
		playerTeam.sharedMaterials[2].mainTexture = getPlayerTeamTexture(isBatsmanRightHanded);
		opponentTeam.sharedMaterials[1].mainTexture = getOpponentTeamTexture(isBatsmanRightHanded);
	}

	/// <summary>
	/// Example: a non-TEST match in 2014 gives index 4. Any year outside 2010 to 2015, such as 2009
	/// or 2016, falls to index 2.
	/// </summary>
	Texture getPlayerTeamTexture(bool isBatsmanRightHanded) {

		if (level.matchCategory == MatchCategory.TEST) {
			return !isBatsmanRightHanded ? teamKitsLefty[0] : teamKitsRighty[0];
		} else {
			if (level.matchYear == 2010 || level.matchYear == 2011 || level.matchYear == 2012) {
				return !isBatsmanRightHanded ? teamKitsLefty[6] : teamKitsRighty[6];
			} else if (level.matchYear == 2013 || level.matchYear == 2014 || level.matchYear == 2015) {
				return !isBatsmanRightHanded ? teamKitsLefty[4] : teamKitsRighty[4];
			} else {
				return !isBatsmanRightHanded ? teamKitsLefty[2] : teamKitsRighty[2];
			}
		}
	}

	Texture getOpponentTeamTexture(bool isBatsmanRightHanded) {

		if (level.matchCategory == MatchCategory.TEST) {
			// Both branches use index 1, the opponent's TEST kit.
			return !isBatsmanRightHanded ? teamKitsLefty[1] : teamKitsRighty[1];//AUS
		} else {
			if (level.matchYear == 2010 || level.matchYear == 2011 || level.matchYear == 2012) {
				return !isBatsmanRightHanded ? teamKitsLefty[7] : teamKitsRighty[7];
			} else if (level.matchYear == 2013 || level.matchYear == 2014 || level.matchYear == 2015) { 
				return !isBatsmanRightHanded ? teamKitsLefty[5] : teamKitsRighty[5];
			} else {
				return !isBatsmanRightHanded ? teamKitsLefty[3] : teamKitsRighty[3];
			}
		}
	}

	/// <summary>
	/// Example: TEST with "IND" gives (25, 69, 126). Any other short name, known or not, takes the
	/// AUS colour.
	/// </summary>
	Color getPrimaryColor(string shortName) {
		if (level.matchCategory == MatchCategory.TEST) {
			switch (shortName) {
			case "IND":
				return ObtariaUtils.ColorRGB (25f, 69f, 126f);//IND
			case "AUS":
			default:
				return ObtariaUtils.ColorRGB (32f, 77f, 00f);//AUS
			}
		} else {//ODI primary colors
			switch (shortName) {
			case "IND":
				if (level.matchYear == 2010 || level.matchYear == 2011 || level.matchYear == 2012) {
					return ObtariaUtils.ColorRGB (113f, 169f, 239f);
				} else if (level.matchYear == 2013 || level.matchYear == 2014 || level.matchYear == 2015) {
					return ObtariaUtils.ColorRGB (0f, 92f, 247f);
				} else {
					return ObtariaUtils.ColorRGB (02f, 97f, 219f);
				}
			// As in the TEST branch, any short name other than "IND" lands on these colours,
			// picked by the same year ranges as the kit textures.
			case "AUS":
			default:
				if (level.matchYear == 2010 || level.matchYear == 2011 || level.matchYear == 2012) {
					return ObtariaUtils.ColorRGB (244f, 200f, 12f);
				} else if (level.matchYear == 2013 || level.matchYear == 2014 || level.matchYear == 2015) {
					return ObtariaUtils.ColorRGB (239f, 243f, 0f);
				} else {
					return ObtariaUtils.ColorRGB (243f, 246f, 94f);
				}
			}
		}
	}

	/// <summary>
	/// A player whose first name matches the literal below gets head 0 and skips the hair,
	/// moustache and beard toggles, so those objects stay as previously set. Every other player
	/// gets head 1.
	/// </summary>
	public void setBatsmanFeatures(TeamPlayer b) {

		if (b.FirstName.Equals ("Samir")) {
			activateDeactivateGameObject (heads_Striker, 0);
		} else {
			activateDeactivateGameObject (heads_Striker, 1);
			activateDeactivateGameObject (hairSyleObjects_Batsman, b.hairStyleNumber);
			// Only the first element of the moustache and beard lists is toggled.
			moustacheObjects_Batsman[0].SetActive(b.hasMoustache);
			beardObjects_Batsman[0].SetActive(b.hasBeard);
		}
		// Hair and skin colours are applied in both branches.
		hairColor_Batsman.sharedMaterials[0].color = CommonMethods.hairColors(b.hairColor);
		skinColor_Batsman.sharedMaterials[0].color = CommonMethods.skinColors(b.skinColor);
	}

	public void setNonStrikerFeatures(TeamPlayer b) {

		if (b.FirstName.Equals ("Samir")) {
			activateDeactivateGameObject (heads_NonStriker, 0);
		} else {
			activateDeactivateGameObject (heads_NonStriker, 1);
			activateDeactivateGameObject (hairSyleObjects_NonStriker, b.hairStyleNumber);
			moustacheObjects_NonStriker[0].SetActive(b.hasMoustache);
			beardObjects_NonStriker[0].SetActive(b.hasBeard);
		}
		hairColor_NonStriker.sharedMaterials[0].color = CommonMethods.hairColors(b.hairColor);
		skinColor_NonStriker.sharedMaterials[0].color = CommonMethods.skinColors(b.skinColor);
	}

	/// <summary>
	/// The bowler has no head swap, only hair style, facial hair and colours.
	/// </summary>
	public void setBowlerFeatures(TeamPlayer b) {
		activateDeactivateGameObject (hairSyleObjects_Bowler, b.hairStyleNumber);
		moustacheObjects_Bowler[0].SetActive(b.hasMoustache);
		beardObjects_Bowler[0].SetActive(b.hasBeard);
		hairColor_Bowler.sharedMaterials[0].color = CommonMethods.hairColors(b.hairColor);
		skinColor_Bowler.sharedMaterials[0].color = CommonMethods.skinColors(b.skinColor);
	}

	/// <summary>
	/// Turns on only the object at partNumber and turns off the rest. Example: with 3 parts and
	/// partNumber 1, index 1 is on and indices 0 and 2 are off. A negative or too-large number
	/// turns all of them off.
	/// </summary>
	void activateDeactivateGameObject(List<GameObject> parts, int partNumber) {
		for (int i = 0; i < parts.Count; i++) {
			if (i == partNumber) {
				parts [i].SetActive (true);
			} else {
				parts [i].SetActive (false); 
			}
		}
	}
}
