/*
 * Declares a button GUI element with nothing beyond its Element base.
 */
namespace Irrlicht.Net.GUI {
	public class Button : Element {
		public Button() : base() { }
	}
}
