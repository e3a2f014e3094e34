/*
 * Passes an animation event on to the wicketkeeper controller's throw method.
 */
using UnityEngine;

public class WicketkeeperAnimEvent : MonoBehaviour {

	public WicketkeeperController wkController;

	public void showThrowBallMethod() {
		wkController.showThrowBallMethod ();
	}
}
