using System;
using System.Runtime.InteropServices;

namespace Irrlicht.Net {
	/// <summary>
	/// A receiver the native device calls with each raw event. It is COM-visible, so the native
	/// library can ask the pointer that Device.EventReceiver passes for this interface.
	/// </summary>
	[ComVisible(true)]
	[Guid("6B1E4D7A-3C2F-4E8B-9A51-2D7C0F4B8E13")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IEventReceiver {
		bool OnEvent(IntPtr e);
	}
}
