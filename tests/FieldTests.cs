/*
 * Tests the field characters' scripts one at a time on a started match: which stump animation and
 * sound a hit gives, the inside-edge delay, pause and resume keeping the animator speed, and the
 * non-striker's idle chosen by delivery number. It also checks the keeper's throw event and the
 * camera mirroring that is in force only while the camera renders, read by a probe component.
 * Sounds and triggers are read back from what the stubs record.
 */
using UnityEngine;
using Xunit;

public class FieldTests
{
	/// <summary>
	/// The stub plays no sound, so the name of the clip last put on the sound manager's source is
	/// how the played sound is read back.
	/// </summary>
	static string lastSound() => SoundManager.instance.GetComponent<AudioSource>().clip.name;

	[Fact]
	public void StumpsFallByThePartHitAndTheBowler()
	{
		Stump1 stumps = Launch.Match().stumps;

		// A leg-stump hit dislodges the middle stump with Stump3. After startIdle(false) an
		// off-stump hit cartwheels it with Stump1; after startIdle(true) it dislodges it with
		// Stump2.
		stumps.ballCollided("legstumpCollider");
		Assert.True(Launch.Triggered(stumps.anim, "dislodgeMiddle"));
		Assert.Equal("Stump3", lastSound());

		stumps.startIdle(false);
		stumps.ballCollided("offstumpCollider");
		Assert.True(Launch.Triggered(stumps.anim, "cartwheelOff"));
		Assert.Equal("Stump1", lastSound());

		stumps.startIdle(true);
		stumps.ballCollided("offstumpCollider");
		Assert.True(Launch.Triggered(stumps.anim, "dislodgeOff"));
		Assert.Equal("Stump2", lastSound());
	}

	[Fact]
	public void InsideEdgeWaitsHitWicketDoesNotAndPauseKeepsTheSpeed()
	{
		Stump1 stumps = Launch.Match().stumps;
		int middle = Animator.StringToHash("dislodgeMiddle");

		// insideEdgeStump must hold the trigger until insideEdgeTime: it is absent 0.1 s before
		// that time and present 0.1 s after.
		stumps.StartCoroutine(stumps.insideEdgeStump());
		Launch.Run(stumps.insideEdgeTime - 0.1f);
		Assert.DoesNotContain(middle, stumps.anim.triggers);
		Launch.Run(0.2f);
		Assert.Contains(middle, stumps.anim.triggers);

		stumps.anim.triggers.Clear();
		// triggerHitWicket sets the same trigger at once, with no wait.
		stumps.triggerHitWicket();
		Assert.Contains(middle, stumps.anim.triggers);

		stumps.anim.speed = 1.5f;
		// A second pause must not overwrite the speed saved by the first; otherwise resume would
		// bring back 0 instead of 1.5.
		stumps.pause();
		stumps.pause();
		Assert.Equal(0f, stumps.anim.speed);
		stumps.resume();
		Assert.Equal(1.5f, stumps.anim.speed);

		// One frame later the stumps sit at a fixed point, whatever position was just set.
		stumps.transform.position = new Vector3(1f, 2f, 3f);
		Engine.Frame();
		Assert.Equal(new Vector3(0, 0, 0.1598518f), stumps.transform.position);
	}

	[Fact]
	public void NonStrikerIdlesByDeliveryAndPlaysHisCutscene()
	{
		NonStrikerController nonStriker = Launch.Match().nonStrikerController;
		int lhs = Animator.StringToHash("2_(4201-4290)_LHS"), rhs = Animator.StringToHash("1_(4101-4190)_RHS");

		// triggers[^1] is the last trigger set. Deliveries 305, 155, 24, 552, 522 and 337 must
		// give the left-handed idle; 9, 0 and 600 give the right-handed one.
		foreach (int delivery in new[] { 305, 155, 24, 552, 522, 337 }) {
			nonStriker.startIdle(delivery);
			Assert.Equal(lhs, nonStriker.anim.triggers[^1]);
		}
		foreach (int delivery in new[] { 9, 0, 600 }) {
			nonStriker.startIdle(delivery);
			Assert.Equal(rhs, nonStriker.anim.triggers[^1]);
		}
		nonStriker.playIncomingCutscene();
		Assert.True(Launch.Triggered(nonStriker.anim, "Incoming"));
		nonStriker.playIdle();
		Assert.True(Launch.Triggered(nonStriker.anim, "Idle"));

		nonStriker.anim.speed = 0.8f;
		nonStriker.pause();
		// As with the stumps, the double pause must keep the first saved speed, 0.8.
		nonStriker.pause();
		nonStriker.resume();
		Assert.Equal(0.8f, nonStriker.anim.speed);
	}

	[Fact]
	public void KeepersThrowEventShowsTheBall()
	{
		WicketkeeperController keeper = Launch.Match().wicketkeeperController;

		// The animation event method on the keeper shows his throw ball.
		keeper.GetComponent<WicketkeeperAnimEvent>().showThrowBallMethod();
		Assert.True(keeper.throwBall.activeSelf);
	}

	/// <summary>Reads the camera state while the camera renders, after InvertCamera's callbacks.</summary>
	class RenderProbe : MonoBehaviour
	{
		public float projectionX;
		public bool cullingInverted;

		void OnPreRender()
		{
			// Element [0,0] is the horizontal scale of the projection; it is negative when the
			// view is mirrored left to right.
			projectionX = GetComponent<Camera>().projectionMatrix[0, 0];
			cullingInverted = GL.invertCulling;
		}
	}

	[Fact]
	public void CameraMirrorsWhileRenderingForALeftHander()
	{
		InvertCamera mirror = Launch.Match().invertCameraScript;
		RenderProbe probe = mirror.gameObject.AddComponent<RenderProbe>();

		// With switchCamera(false) the projection is flipped and culling inverted while the camera
		// renders. Once the frame is done, GL.invertCulling is false again.
		mirror.switchCamera(false);
		Engine.Frame();
		Assert.True(probe.projectionX < 0f);
		Assert.True(probe.cullingInverted);
		Assert.False(GL.invertCulling);

		mirror.switchCamera(true);
		Engine.Frame();
		Assert.True(probe.projectionX > 0f);
		Assert.False(probe.cullingInverted);
	}

	[Fact]
	public void FielderRecordPrintsItsFielders()
	{
		// ToString joins the fielder indexes with a comma and a space.
		Assert.Equal("[FielderAllocStruct: fielderData=1, 5, 9]", new FielderAllocStruct(new[] { 1, 5, 9 }).ToString());
	}
}
