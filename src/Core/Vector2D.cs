/*
 * Float 2D vector with exact equality and lexicographic order: X decides, Y only breaks ties, so
 * (1,5) < (2,0) and (1,2) < (1,3).
 */
namespace Irrlicht.Net.Core {
	/// <summary>
	/// A 2D vector. Vectors order by X, then Y.
	/// </summary>
	public struct Vector2D {
		internal float x, y;
		public float X { get { return x; } set { x=value; } }
		public float Y { get { return y; } set { y=value; } }

		public Vector2D(float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static bool operator == (Vector2D v1, Vector2D v2) {
			// Floats are compared exactly, so a vector with a NaN component is unequal even to
			// itself.
			return v1.x == v2.x && v1.y == v2.y;
		}

		public static bool operator != (Vector2D v1, Vector2D v2) {
			return !(v1 == v2);
		}

		public static bool operator < (Vector2D v1, Vector2D v2) {
			return v1.x < v2.x || (v1.x == v2.x && v1.y < v2.y);
		}

		public static bool operator > (Vector2D v1, Vector2D v2) {
			return v2 < v1;
		}
	}
}
