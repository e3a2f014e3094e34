/*
 * Keeps the FullGameManager passed to Init for later use.
 */
using UnityEngine;

public class DeliverySets : MonoBehaviour
{
	FullGameManager fullGameManager;

	public void Init(FullGameManager fullGameManager){
		this.fullGameManager = fullGameManager;
	}
}
