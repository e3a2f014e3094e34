/*
 * Mirrors the view left to right for a left-handed batsman: switchCamera sets an x scale of -1 or
 * 1, which OnPreCull multiplies into the projection each frame.
 */
using UnityEngine;

[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
public class InvertCamera : MonoBehaviour
{

	Vector3 scalingVector3 = new Vector3(1, 1, 1);
	public bool isRightHanded = true;

	void OnPreCull()
	{
		GetComponent<Camera>().ResetWorldToCameraMatrix();
		GetComponent<Camera>().ResetProjectionMatrix();
		GetComponent<Camera>().projectionMatrix = GetComponent<Camera>().projectionMatrix * Matrix4x4.Scale(scalingVector3);
	}

	void OnPreRender()
	{
		// A mirrored projection flips triangle winding, so culling is inverted until OnPostRender
		// restores it.
		GL.invertCulling = !isRightHanded;
	}

	void OnPostRender()
	{
		GL.invertCulling = false;
	}

	public void switchCamera(bool isRightHanded) {
		this.isRightHanded = isRightHanded;
		if (isRightHanded) {
			scalingVector3 = new Vector3 (1, 1, 1);
		} else {
			scalingVector3 = new Vector3 (-1, 1, 1);
		}
	}
}
