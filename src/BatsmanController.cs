/*
 * Drives the batsman's animator through triggers: Init fires the idle trigger and
 * playOutgoingCutscene fires the outgoing one.
 */
using UnityEngine;

public class BatsmanController : MonoBehaviour
{
	public Animator anim;

	int hashIdle = Animator.StringToHash ("Idle");
	int hashOutgoing = Animator.StringToHash ("Outgoing");

	public void Init(){
		anim.SetTrigger (hashIdle);
	}

	public void playOutgoingCutscene(){
		anim.SetTrigger (hashOutgoing);
	}
}
