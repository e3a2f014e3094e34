/*
 * Keeps the lives manager and the game-over panel passed to Init; GameOver_UI keeps this panel in
 * return.
 */
using UnityEngine;

public class OutOfResource_C : MonoBehaviour
{
	LivesManager livesManager;
	GameOver_UI gameOver_UI;

	public void Init(LivesManager livesManager, GameOver_UI gameOver_UI){
		this.livesManager = livesManager;
		this.gameOver_UI = gameOver_UI;
	}
}
