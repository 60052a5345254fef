/*
 * Declares an empty Quake3 variable group type implementing INative.
 */
namespace Irrlicht.Net.Scene.Quake3 {
	public class VariableGroup : INative {
		public VariableGroup() { }
	}
}
