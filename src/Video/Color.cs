namespace Irrlicht.Net.Video {
	/// <summary>
	/// A 32 bit ARGB colour, each part 0 to 255. Colours compare and order by ColorValue.
	/// </summary>
	public struct Color {
		internal uint a, r, g, b;
		public uint Alpha { get { return a; } set { a=value; } }
		public uint Red { get { return r; } set { r=value; } }
		public uint Green { get { return g; } set { g=value; } }
		public uint Blue { get { return b; } set { b=value; } }

		public Color(uint alpha, uint red, uint green, uint blue) {
			a = alpha;
			r = red;
			g = green;
			b = blue;
		}

		/// <summary>
		/// The colour packed as 0xAARRGGBB; each part keeps its low 8 bits.
		/// </summary>
		public uint ColorValue {
			get { return ((a & 0xff) << 24) | ((r & 0xff) << 16) | ((g & 0xff) << 8) | (b & 0xff); }
		}

		public static bool operator == (Color c1, Color c2) {
			return c1.ColorValue == c2.ColorValue;
		}

		public static bool operator != (Color c1, Color c2) {
			return c1.ColorValue != c2.ColorValue;
		}

		public static bool operator < (Color c1, Color c2) {
			return c1.ColorValue < c2.ColorValue;
		}

		public static bool operator > (Color c1, Color c2) {
			return c1.ColorValue > c2.ColorValue;
		}
	}
}
