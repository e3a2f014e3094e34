/*
 * Plays stump dislodge animations and sounds on ball contact, an inside edge or a hit wicket.
 * startIdle stores the spin flag that ballCollided reads for off-side hits.
 */
using UnityEngine;
using System.Collections;

public class Stump1 : MonoBehaviour {

	public Animator anim;

	bool spinBowler;

	public float animPauseSpeed;
	public float insideEdgeTime;

	int hashIdle = Animator.StringToHash ("idle");
	int hashDislodgeOff = Animator.StringToHash ("dislodgeOff");
	int hashCartwheelOff = Animator.StringToHash ("cartwheelOff");
	int hashDislodgeMiddle = Animator.StringToHash ("dislodgeMiddle");

	public void pause() {
		// Caches only a nonzero speed, so repeated pauses keep the running speed.
		if (anim.speed != 0) {
			animPauseSpeed = anim.speed;//INTUITIVE CACHING SYSTEM!!!???
		}
		anim.speed = 0f;
	}

	public void resume() {
		anim.speed = animPauseSpeed;
	}

	public void ballCollided(string part) {
		Debug.Log ("Stump Script = " + part);

		// Any collider name other than these two is treated as the off side, where the spin flag
		// picks a dislodge or a cartwheel.
		if(part == "middlestumpCollider" || part == "legstumpCollider") {
			anim.SetTrigger (hashDislodgeMiddle);
			SoundManager.PlaySFX ("Stump3");
		} else {
			if (spinBowler) {
				anim.SetTrigger (hashDislodgeOff);
				SoundManager.PlaySFX ("Stump2");
			} else {
				anim.SetTrigger (hashCartwheelOff);
				SoundManager.PlaySFX ("Stump1");
			}
		}
	}

	/// <summary>
	/// Starts the idle animation on stump.
	/// </summary>
	/// <param name="spinBowler">bool to check intensity of stump to dislodge.</param>
	public void startIdle(bool spinBowler) {
		this.spinBowler = spinBowler;
		anim.SetTrigger (hashIdle);
	}

	/// <summary>
	/// A coroutine that must be started with StartCoroutine. It delays the dislodge by
	/// insideEdgeTime seconds.
	/// </summary>
	public IEnumerator insideEdgeStump() {
		yield return new WaitForSeconds (insideEdgeTime);
		anim.SetTrigger (hashDislodgeMiddle);
		SoundManager.PlaySFX ("Stump3");
	}

	public void triggerHitWicket() {
		anim.SetTrigger (hashDislodgeMiddle);
		SoundManager.PlaySFX ("Stump3");
	}

	// Use this for initialization
	void Start () {

	}

	void Update() {
		// Pins the stump root to a fixed position every frame, undoing any movement of this
		// transform.
		transform.position = new Vector3 (0, 0, 0.1598518f);
	}
}
