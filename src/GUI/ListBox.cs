namespace Irrlicht.Net.GUI {
	/// <summary>
	/// A box with a list of texts that may be abled by the user.
	/// Selection can be aviable or not, an autoscroll is able to add new elements at bottom.
	/// It is possible to set icons for every row, see AddItem and SetItemIcon for details.
	/// </summary>
	public class ListBox : Element {
		/// <summary>
		/// Only calls the base Element constructor; no native list box is attached here.
		/// </summary>
		public ListBox() : base() {}
	}
}
