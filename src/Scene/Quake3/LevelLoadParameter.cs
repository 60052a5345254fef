/*
 * Declares an empty Quake3 level load parameter type implementing INative.
 */
namespace Irrlicht.Net.Scene.Quake3 {
	public class LevelLoadParameter : INative {
		public LevelLoadParameter() { }
	}
}
