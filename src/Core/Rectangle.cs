namespace Irrlicht.Net.Core {
	/// <summary>
	/// A rectangle given by its upper left corner and its size.
	/// </summary>
	public struct Rectangle<T> {
		internal T x, y, width, height;
		public T X { get { return x; } set { x=value; } }
		public T Y { get { return y; } set { y=value; } }
		public T Width { get { return width; } set { width=value; } }
		public T Height { get { return height; } set { height=value; } }

		public Rectangle(T x, T y, T width, T height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}
}
