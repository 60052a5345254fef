namespace Irrlicht.Net {
	/// <summary>
	/// A user event carries two numbers of the sender's choosing.
	/// </summary>
	public struct UserEvent {
		public int UserData1;
		public int UserData2;
	}
}
