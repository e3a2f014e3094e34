/*
 * Keeps the level passed to Init.
 */
using UnityEngine;

public class PauseMenu_UI : MonoBehaviour
{
	LevelDef level;

	public void Init(LevelDef level){
		this.level = level;
	}
}
