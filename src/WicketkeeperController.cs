using UnityEngine;

public class WicketkeeperController : MonoBehaviour
{
	public GameObject throwBall;

	/// <summary>
	/// Called from the keeper's throw animation: the ball he throws comes into view.
	/// </summary>
	public void showThrowBallMethod(){
		throwBall.SetActive (true);
	}
}
