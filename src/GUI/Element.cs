using System;

namespace Irrlicht.Net.GUI {
	/// <summary>
	/// Base of the GUI elements; wraps a native element pointer, or none.
	/// </summary>
	public class Element : IO.AttributeExchangingObject {
		public Element() { }
		public Element(IntPtr pointer) {
			this.pointer = pointer;
		}
	}
}
