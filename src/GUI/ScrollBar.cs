namespace Irrlicht.Net.GUI {
	/// <summary>
	/// A standard scroll bar element.
	/// </summary>
	public class ScrollBar : Element {
		public ScrollBar() : base() { }
	}
}
