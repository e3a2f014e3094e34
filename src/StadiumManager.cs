using System.Collections.Generic;
using UnityEngine;

public class StadiumManager : MonoBehaviour
{
	public static StadiumManager instance;
	public List<GameObject> banners;

	BatsmanController batsmanController;

	void Awake(){
		instance = this;
	}

	public void Init(BatsmanController batsmanController){
		this.batsmanController = batsmanController;
	}

	/// <summary>
	/// Turns the banners round to face a camera on the other side, or back.
	/// </summary>
	public void invertBanners(bool invert){
		foreach (GameObject banner in banners) {
			banner.transform.localEulerAngles = new Vector3 (0f, invert ? 180f : 0f, 0f);
		}
	}
}
