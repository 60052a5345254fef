/*
 * Wraps a native timer handle set by the internal factory, and reads the current time through one
 * native call on each GetTime.
 */
using System;
using System.Runtime.InteropServices;

namespace Irrlicht.Net {
	public class Timer : Irrlicht.Net.ReferenceCounted {
		public Timer() : base() { }
		[DllImport("IrrlichtW.dll", CallingConvention=CallingConvention.Cdecl)]
		internal static extern uint Timer_GetTime(IntPtr timer);

		internal static Timer CreateTimer(IntPtr pointer) {
			Timer newTimer = new Timer();
			newTimer.pointer = pointer;
			return newTimer;
		}

		public virtual uint GetTime() {
			return Timer_GetTime(pointer);
		}
	}
}
