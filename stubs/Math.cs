// Stand-in for Unity's Vector3, Color and Matrix4x4: only the members the game calls.
namespace UnityEngine
{
	/// <summary>
	/// Unlike Unity's matrix of sixteen zeroed floats, this array stays null until the first write,
	/// so reading a fresh matrix throws, and copies of the struct share one array.
	/// </summary>
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	/// <summary>A 4x4 matrix, row-major; every operation makes a new one.</summary>
	public struct Matrix4x4
	{
		float[] m;

		public float this[int row, int column] {
			get => m[row * 4 + column];
			set { (m ??= new float[16])[row * 4 + column] = value; }
		}

		public static Matrix4x4 Scale(Vector3 v)
		{
			Matrix4x4 s = new Matrix4x4();
			s[0, 0] = v.x; s[1, 1] = v.y; s[2, 2] = v.z; s[3, 3] = 1f;
			return s;
		}

		public static Matrix4x4 operator *(Matrix4x4 a, Matrix4x4 b)
		{
			Matrix4x4 p = new Matrix4x4();
			for (int r = 0; r < 4; r++)
				for (int c = 0; c < 4; c++) {
					float sum = 0f;
					for (int k = 0; k < 4; k++)
						sum += a[r, k] * b[k, c];
					p[r, c] = sum;
				}
			return p;
		}
	}
}
