using System;

namespace Irrlicht.Net.Video {
	/// <summary>
	/// Wraps a native texture. A failed load gives a wrapper whose pointer is zero.
	/// </summary>
	public class Texture : ReferenceCounted {
		public Texture(IntPtr pointer) : base(pointer) { }

		internal static Texture CreateTexture(IntPtr pointer) {
			return new Texture(pointer);
		}
	}
}
