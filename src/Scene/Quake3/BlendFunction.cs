/*
 * Declares an empty Quake3 blend function type implementing INative.
 */
namespace Irrlicht.Net.Scene.Quake3 {
	public class BlendFunction : INative {
		public BlendFunction() { }
	}
}
