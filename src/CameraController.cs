using UnityEngine;
using DG.Tweening;

public class CameraController : MonoBehaviour
{
	BatsmanController batsmanController;

	public void Init(BatsmanController batsmanController){
		this.batsmanController = batsmanController;
	}

	public void cameraSnapTo(Vector3 position, Vector3 eulerAngles, float fieldOfView){
		transform.position = position;
		transform.localEulerAngles = eulerAngles;
		GetComponent<Camera> ().fieldOfView = fieldOfView;
	}

	/// <summary>
	/// A slow move back over the cutscene; CutsceneManager.endCutscene kills it by its id.
	/// </summary>
	public void playerOutAnimation(){
		transform.DOMove (transform.position + new Vector3 (0f, 0.4f, 1.5f), 4f).SetId ("cutsceneCam");
	}
}
