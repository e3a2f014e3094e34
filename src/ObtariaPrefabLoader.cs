using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Every scene holds one: the first to wake instantiates the manager prefabs, which then live across
/// scene loads, and raises finishedLoadingPrefabs.
/// </summary>
public class ObtariaPrefabLoader : MonoBehaviour
{
	public static bool finishedLoadingPrefabs;
	public List<GameObject> managerPrefabs;

	void Awake(){
		if (finishedLoadingPrefabs) {
			return;
		}
		foreach (GameObject prefab in managerPrefabs) {
			DontDestroyOnLoad (Instantiate (prefab));
		}
		finishedLoadingPrefabs = true;
	}
}
