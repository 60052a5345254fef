namespace Irrlicht.Net {
	/// <summary>
	/// A GUI event: Caller is the element it happened to, Element the other element involved.
	/// </summary>
	public struct GUIEvent {
		public GUI.Element Caller;
		public GUI.Element Element;
		public GUIEventTypes GUIEventType;
	}
}
