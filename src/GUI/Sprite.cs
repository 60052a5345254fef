/*
 * Declares a GUI sprite implementing INative, with only an empty constructor.
 */
namespace Irrlicht.Net.GUI {
	public class Sprite : INative {
		public Sprite() { }
	}
}
