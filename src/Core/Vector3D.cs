namespace Irrlicht.Net.Core {
	/// <summary>
	/// A 3D vector. Vectors order by X, then Y, then Z; each later part decides only when the
	/// earlier parts are equal.
	/// </summary>
	public struct Vector3D {
		internal float x, y, z;
		public float X { get { return x; } set { x=value; } }
		public float Y { get { return y; } set { y=value; } }
		public float Z { get { return z; } set { z=value; } }

		public Vector3D(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static bool operator == (Vector3D v1, Vector3D v2) {
			return v1.x == v2.x && v1.y == v2.y && v1.z == v2.z;
		}

		public static bool operator != (Vector3D v1, Vector3D v2) {
			return !(v1 == v2);
		}

		public static bool operator < (Vector3D v1, Vector3D v2) {
			return v1.x < v2.x || (v1.x == v2.x && (v1.y < v2.y || (v1.y == v2.y && v1.z < v2.z)));
		}

		public static bool operator > (Vector3D v1, Vector3D v2) {
			return v2 < v1;
		}
	}
}
