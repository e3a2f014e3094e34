/*
 * Shows and hides the match scene's UI parts by activating or deactivating their objects. Awake
 * sets instance, so it is null until the match scene's copy has woken.
 */
using UnityEngine;

public class FullGameUI : MonoBehaviour
{
	public static FullGameUI instance;

	public GameObject darkScreen;
	public GameObject cutsceneUI;
	public GameObject inMatchPanel;

	void Awake(){
		instance = this;
	}

	public void ShowDarkScreen(){
		darkScreen.SetActive (true);
	}

	public void FadeOutScreen(){
		darkScreen.SetActive (false);
	}

	public void Init(){
		cutsceneUI.SetActive (false);
		inMatchPanel.SetActive (false);
	}

	/// <summary>
	/// The host polls this panel's activeSelf to tell that the simulation has started.
	/// </summary>
	public void StartSimulation(){
		inMatchPanel.SetActive (true);
	}

	public void showCutsceneUI(bool show){
		cutsceneUI.SetActive (show);
	}
}
