/*
 * Records which game mode is running, NONE until something sets it.
 */
using UnityEngine;

public class SuperGameManager : MonoBehaviour
{
	public enum GameModes { NONE, CAREER_MODE }

	public static SuperGameManager instance;
	public GameModes currentGame = GameModes.NONE;

	void Awake(){
		instance = this;
	}
}
