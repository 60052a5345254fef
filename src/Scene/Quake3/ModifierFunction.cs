/*
 * Declares an empty Quake3 modifier function type implementing INative.
 */
namespace Irrlicht.Net.Scene.Quake3 {
	public class ModifierFunction : INative {
		public ModifierFunction() { }
	}
}
