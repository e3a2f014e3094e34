/*
 * Keeps the level, the lives manager and the out-of-resource panel passed to Init.
 */
using UnityEngine;

public class GameOver_UI : MonoBehaviour
{
	LevelDef level;
	LivesManager livesManager;
	OutOfResource_C outOfResource_C;

	public void Init(LevelDef level, LivesManager livesManager, OutOfResource_C outOfResource_C){
		this.level = level;
		this.livesManager = livesManager;
		this.outOfResource_C = outOfResource_C;
	}
}
