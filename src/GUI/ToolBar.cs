/*
 * Declares a toolbar GUI element with nothing beyond its Element base.
 */
namespace Irrlicht.Net.GUI {
	public class ToolBar : Element {
		public ToolBar() : base() { }
	}
}
