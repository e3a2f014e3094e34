// Stand-in for Unity's Camera, GL, Texture, Material and renderers: there is no renderer here, only the
// state the game reads and writes. The player loop calls the camera callbacks of each frame (Engine.cs).
using System;
using System.Linq;

namespace UnityEngine
{
	public class Camera : Component
	{
		public float fieldOfView = 60f;
		Matrix4x4? customProjection;

		/// <summary>The camera tagged "MainCamera".</summary>
		public static Camera main => Engine.objects.Where(o => o.activeSelf && o.tag == "MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

		/// <summary>The perspective projection from fieldOfView and aspect, until a script sets its own.</summary>
		public Matrix4x4 projectionMatrix {
			get {
				if (customProjection.HasValue)
					return customProjection.Value;
				const float aspect = 16f / 9f, near = 0.3f, far = 1000f;
				float f = 1f / (float)Math.Tan(fieldOfView * Math.PI / 360.0);
				Matrix4x4 p = new Matrix4x4();
				p[0, 0] = f / aspect; p[1, 1] = f;
				p[2, 2] = (far + near) / (near - far); p[2, 3] = 2f * far * near / (near - far);
				p[3, 2] = -1f;
				return p;
			}
			set => customProjection = value;
		}

		public void ResetProjectionMatrix() => customProjection = null;

		/// <summary>No script sets a view matrix here, so the camera's view always follows its transform.</summary>
		public void ResetWorldToCameraMatrix() { }
	}

	public static class GL
	{
		public static bool invertCulling;
	}

	public class Texture : Object { }

	public class Material : Object
	{
		public Color color = new Color(1, 1, 1);
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public Material[] sharedMaterials = new Material[0];
	}

	public class SkinnedMeshRenderer : Renderer { }

	public class MeshRenderer : Renderer { }
}
