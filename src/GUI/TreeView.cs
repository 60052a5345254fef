/*
 * Declares a tree view GUI element with nothing beyond its Element base.
 */
namespace Irrlicht.Net.GUI {
	public class TreeView : Element {
		public TreeView() : base() { }
	}
}
