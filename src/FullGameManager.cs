using UnityEngine;

/// <summary>
/// Runs the match set up by CricketSimStarter: the player's team bats in list order against the
/// opponents' bowlers.
/// </summary>
public class FullGameManager : MonoBehaviour
{
	public static FullGameManager instance;

	CricketSimStarter match;
	TeamPlayer striker;
	int nextBatsman;

	void Awake(){
		instance = this;
	}

	/// <summary>
	/// Dresses the opening pair and the first bowler, and turns the camera and kits to the striker's hand.
	/// </summary>
	public void Init(){
		match = CricketSimStarter.instance;
		striker = match.playerTeam.teamPlayers [0];
		nextBatsman = 2;
		match.kitColor.setBatsmanFeatures (striker);
		match.kitColor.setNonStrikerFeatures (match.playerTeam.teamPlayers [1]);
		match.kitColor.setBowlerFeatures (match.opponentTeam.teamPlayers [0]);
		followStrikerHand ();
	}

	/// <summary>
	/// After a wicket's cutscene the next batsman in order takes strike.
	/// </summary>
	public void resumeFromNewBatsmanCutscene(){
		striker = match.playerTeam.teamPlayers [nextBatsman++];
		match.cutsceneManager.changeBatsmanAppearance (striker);
		StadiumManager.instance.invertBanners (false);
		followStrikerHand ();
	}

	void followStrikerHand(){
		match.invertCameraScript.switchCamera (striker.isBattingRightHanded);
		match.kitColor.InvertTeamKitForCamera (striker.isBattingRightHanded);
	}
}
