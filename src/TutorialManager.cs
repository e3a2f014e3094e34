/*
 * Keeps the pause menu passed to Init.
 */
using UnityEngine;

public class TutorialManager : MonoBehaviour
{
	PauseMenu_UI pauseMenu_UI;

	public void Init(PauseMenu_UI pauseMenu_UI){
		this.pauseMenu_UI = pauseMenu_UI;
	}
}
