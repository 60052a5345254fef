/*
 * Generic X/Y pair whose properties read and write the internal fields directly.
 */
namespace Irrlicht.Net.Core {
	/// <summary>
	/// A 2D position.
	/// </summary>
	public struct Position2D<T> {
		internal T x, y;
		public T X { get { return x; } set { x=value; } }
		public T Y { get { return y; } set { y=value; } }

		public Position2D(T x, T y) {
			this.x = x;
			this.y = y;
		}
	}
}
