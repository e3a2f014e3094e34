/*
 * A copy of this manager is made from a prefab and kept across scene loads. It holds references to
 * the UI controllers that only the match scene contains. instance points at the last copy to wake,
 * and the references stay null until UpdateAllControllerReferences_Scene2 is called.
 */
using UnityEngine;

public class ScreenManager : MonoBehaviour
{
	public static ScreenManager instance;

	public FullGameUI fullGameUI;
	public PauseMenu_UI pauseMenu_UI;
	public GameOver_UI gameOver_UI;
	public CutsceneManager cutsceneManager;
	public OverChange_UI overChange_UI;
	public SaveMe_UI saveMe_UI;

	void Awake(){
		instance = this;
	}

	/// <summary>
	/// Keeps the controllers of the match scene, which is loaded after this manager.
	/// </summary>
	public void UpdateAllControllerReferences_Scene2(FullGameUI fullGameUI, PauseMenu_UI pauseMenu_UI, GameOver_UI gameOver_UI, CutsceneManager cutsceneManager, OverChange_UI overChange_UI, SaveMe_UI saveMe_UI){
		this.fullGameUI = fullGameUI;
		this.pauseMenu_UI = pauseMenu_UI;
		this.gameOver_UI = gameOver_UI;
		this.cutsceneManager = cutsceneManager;
		this.overChange_UI = overChange_UI;
		this.saveMe_UI = saveMe_UI;
	}
}
