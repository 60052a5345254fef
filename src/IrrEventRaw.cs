using System;
using System.Runtime.InteropServices;

namespace Irrlicht.Net {
	/// <summary>
	/// The flat event the native library passes to the registered callback. Field order and sizes
	/// match the native struct; only the fields of the event's own type are meaningful.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	internal struct IrrEventRaw {
		public EventTypes EventType;
		public IntPtr Caller;
		public IntPtr Element;
		public GUIEventTypes GUIEventType;
		public uint ButtonStates;
		public short AxisX, AxisY, AxisZ, AxisT, AxisU, AxisV;
		public ushort POV;
		public byte Joystick;
		public char Char;
		public KeyCodes Key;
		public uint KeyModifiers;
		public IntPtr LogTextPtr;
		public LogLevel LogLevel;
		public int MouseX;
		public int MouseY;
		public float MouseWheel;
		public uint MouseModifiers;
		public uint MouseButtonStates;
		public MouseInputEvents MouseEvent;
		public int UserData1;
		public int UserData2;
	}
}
