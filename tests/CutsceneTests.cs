/*
 * Tests the wicket cutscene from playBatsmanOutCutscene to its timed end, and the interstitial
 * that pauses the game on every third wicket. Launch.Match starts a real match. Launch.Run
 * advances game time frame by frame, so each group of checks reads the state a set number of
 * seconds in. The Interstitial stub counts each ad and reports it closed at once.
 */
using Ads;
using UnityEngine;
using Xunit;

public class CutsceneTests
{
	[Fact]
	public void WicketCutscenePlaysThenTheNextBatsmanTakesStrike()
	{
		// Level 27's squad: the third batsman, Suresh Raaina, bats left-handed.
		CricketSimStarter match = Launch.Match(27);
		CutsceneManager cutscene = match.cutsceneManager;
		Camera cam = Camera.main;
		Transform banner = match.stadiumManager.banners[0].transform;

		// At the start the camera is still unmirrored (isRightHanded true) and the banner is
		// turned 180, although the incoming batsman is left-handed; his hand shows only in the end
		// state.
		cutscene.playBatsmanOutCutscene();
		Assert.Same(cutscene.outgoingIncomingObject.transform, cutscene.batsman.transform.parent);
		Assert.Same(cutscene.outgoingIncomingObject.transform, cutscene.nonStriker.transform.parent);
		Assert.Equal(new Vector3(-1f, 0.3f, 7.4f), cam.transform.position);
		Assert.Equal(60f, cam.fieldOfView);
		Assert.True(match.invertCameraScript.isRightHanded);
		Assert.Equal(180f, banner.localEulerAngles.y);
		Assert.True(match.fullGameUI.cutsceneUI.activeSelf);
		Assert.True(Launch.Triggered(match.batsmanController.anim, "Outgoing"));
		Assert.True(Launch.Triggered(match.nonStrikerController.anim, "Incoming"));

		// One second in, the camera has left its start point but the cutscene has not ended; by
		// 4.1 seconds in all it has.
		Launch.Run(1f);
		Vector3 moving = cam.transform.position;
		Assert.NotEqual(new Vector3(-1f, 0.3f, 7.4f), moving);
		Assert.False(cutscene.cutsceneEndPlayed);

		Launch.Run(3.1f);
		Assert.True(cutscene.cutsceneEndPlayed);
		Assert.Same(cutscene.characterControllersParent.transform, cutscene.batsman.transform.parent);
		Assert.Same(cutscene.characterControllersParent.transform, cutscene.nonStriker.transform.parent);
		Assert.Equal(Vector3.zero, cutscene.batsman.transform.position);
		Assert.Equal(Vector3.zero, cutscene.nonStriker.transform.position);
		Assert.False(match.fullGameUI.cutsceneUI.activeSelf);
		Assert.Equal(0f, banner.localEulerAngles.y);
		Assert.False(match.invertCameraScript.isRightHanded);
		// The player team's kit texture is now a left-handed one, matching the incoming batsman.
		Assert.Same(match.kitColor.teamKitsLefty[4], match.kitColor.playerTeam.sharedMaterials[2].mainTexture);
		Assert.True(match.kitColor.hairSyleObjects_Batsman[2].activeSelf);
		// Once the cutscene has ended, further frames must not move the camera.
		Vector3 ended = cam.transform.position;
		Launch.Run(1f);
		Assert.Equal(ended, cam.transform.position);

		// Skipped, then the timed end: Shikar Dhavan (left-handed) takes strike, not Dhonni after him.
		cutscene.playBatsmanOutCutscene();
		Launch.Run(1f);
		// isRightHanded stays false right after the skip and again after the timed end would have
		// come. The moustache checked is Shikar's (KitTests shows it on him), so he is still the
		// striker.
		cutscene.skipCutscene();
		Assert.False(match.invertCameraScript.isRightHanded);
		Launch.Run(4f);
		Assert.False(match.invertCameraScript.isRightHanded);
		Assert.True(match.kitColor.moustacheObjects_Batsman[0].activeSelf);
	}

	[Fact]
	public void EveryThirdWicketPausesForAnInterstitial()
	{
		CricketSimStarter match = Launch.Match();
		int shown = Interstitial.shownCount;

		// Three wickets in a row; only the third should pause the game (timeScale 0) and show
		// exactly one interstitial.
		for (int wicket = 1; wicket <= 3; wicket++) {
			match.cutsceneManager.playBatsmanOutCutscene();
			Assert.Equal(wicket == 3 ? 0f : 1f, Time.timeScale);
			Assert.Equal(wicket == 3 ? 1 : 0, Interstitial.shownCount - shown);
			// The next frame restores timeScale to 1. After the third wicket that frame adds no
			// game time; after the others Time.time grows by one frameTime.
			float before = Time.time;
			Engine.Frame();
			Assert.Equal(1f, Time.timeScale);
			Assert.Equal(wicket == 3 ? before : before + Engine.frameTime, Time.time);
			// 4.1 seconds lets each cutscene end before the next wicket starts.
			Launch.Run(4.1f);
			Assert.True(match.cutsceneManager.cutsceneEndPlayed);
		}
	}
}
