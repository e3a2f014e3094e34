/*
 * Keeps the level and the FullGameManager passed to Init.
 */
using UnityEngine;

public class OverChange_UI : MonoBehaviour
{
	LevelDef level;
	FullGameManager fullGameManager;

	public void Init(LevelDef level, FullGameManager fullGameManager){
		this.level = level;
		this.fullGameManager = fullGameManager;
	}
}
