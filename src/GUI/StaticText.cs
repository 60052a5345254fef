using System;

namespace Irrlicht.Net.GUI {
	/// <summary>
	/// A static text element; instances come from CreateStaticText with a native pointer.
	/// </summary>
	public class StaticText : Element {
		internal static StaticText CreateStaticText(IntPtr pointer) {
			StaticText newText = new StaticText();
			newText.pointer = pointer;
			return newText;
		}
	}
}
